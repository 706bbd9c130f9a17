/*
 * Code-behind for a compiled XAML page; it only loads its markup and passes three false flags to
 * PageBase.
 */
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CarouselZoomTestPage : PageBase
	{
		public CarouselZoomTestPage() : base(false, false, false)
		{
			InitializeComponent();
		}
	}
}
