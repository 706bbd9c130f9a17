/*
 * Code-behind for a two-column image list control; the constructor only loads its compiled XAML
 * layout.
 */
using Jaldazo.XamarinApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class JaldazoTwoColumnsImageList : ItemTappedContentView
    {
        public JaldazoTwoColumnsImageList ()
		{
			InitializeComponent ();
		}
    }
}
