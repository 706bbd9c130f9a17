/*
 * Declares a popup page type that adds nothing to its base.
 */
using Jaldazo.Utils.Base.Services;
using Jaldazo.XamarinApp.Services;
using FreshMvvm;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls
{
    public class JaldazoPopup : PopupPage
    {
    }
}
