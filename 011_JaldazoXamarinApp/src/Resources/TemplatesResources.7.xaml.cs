using Jaldazo.Shop.ViewModels;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Resources
{
    public partial class TemplatesResources : ResourceDictionary
    {
    }
}
