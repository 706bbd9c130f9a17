/*
 * A stack layout that starts with no space between its children.
 */
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls
{
    public class JaldazoStackLayout : StackLayout
    {
        public JaldazoStackLayout() : base()
        {
            Spacing = 0;
        }
    }
}
