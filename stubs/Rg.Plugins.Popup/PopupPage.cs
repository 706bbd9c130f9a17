// Stands in for Rg.Plugins.Popup's PopupPage: a content page shown over the current page through PopupNavigation.
using Rg.Plugins.Popup.Animations;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
        /// <summary>Played by PopupNavigation when the popup is pushed or popped with animation; null shows it at once.</summary>
        public IPopupAnimation Animation { get; set; }

        /// <summary>Read by the platform renderer: a tap beside the content closes the popup.</summary>
        public bool CloseWhenBackgroundIsClicked { get; set; } = true;
    }
}
