/*
 * Code-behind that loads this color resource dictionary's XAML when constructed.
 */
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Resources
{
    public partial class ColorsResources : Xamarin.Forms.ResourceDictionary
	{
        public ColorsResources ()
		{
			InitializeComponent ();
		}
	}
}
