/*
 * Contract for an item shown in a tab view: its title, its icon source and a focus hook.
 */
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls
{
    public interface ITabViewControlTabItem
    {
        string TabViewControlTabItemTitle { get; set; }
        ImageSource TabViewControlTabItemIconSource { get; set; }
        void TabViewControlTabItemFocus();
    }
}
