using System.Collections.Generic;

namespace Jaldazo.Shop.ViewModels
{
	/// <summary>
	///     List with two images per row
	/// </summary>
	public class TwoImageColumnsListViewModel : TwoColumnsListViewModel<NavigationImage>
	{
		public TwoImageColumnsListViewModel()
		{
		}

		public TwoImageColumnsListViewModel(IEnumerable<NavigationImage> items)
			: base (items)
		{
		}
	}
}
