/*
 * Page code-behind that loads its compiled XAML and sets a cross header-bar navigation image.
 */
using Jaldazo.XamarinApp.ViewModels;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class FilterDetailsPage :  PageBase
	{
		public FilterDetailsPage() : base(false, false, false)
		{
			InitializeComponent ();
			SetNavigationImage(HeaderBarNavigationType.Cross);
		}
	}
}
