using Jaldazo.Shop.ViewModels;

namespace Jaldazo.XamarinApp.ViewModels
{
	/// <summary>
	/// Implemented by view models that carry search parameters through navigation.
	/// </summary>
	public interface ISearchNavigation
	{
		/// <summary>
		/// Holds the search state to restore when this model returns from the back stack.
		/// </summary>
		SearchNavigationViewModel SearchNavigation { get; }

		/// <summary>
		/// Il called to initialize backstacked view model again.
		/// </summary>
		void ReverseInit(object o);
	}
}
