using System;
using Jaldazo.Shop.ViewModels;
using Jaldazo.XamarinApp.ViewModels;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Views
{
    /// <summary>
    /// The header of a page's control template, driven through the template's named parts:
    /// "image" (navigation image), "tg" (its tap), "label" (title) and, where a template has one,
    /// "cart" (shopping cart button). A part the template lacks is skipped.
    /// </summary>
    public class HeaderBar
    {
        private readonly Func<string, object> _templateChild;
        private EventHandler _navigationAction;

        public HeaderBar(Func<string, object> templateChild)
        {
            _templateChild = templateChild;
        }

        /// <summary>
        /// Shows the image of the navigation type; a given action runs on a tap of it, in place
        /// of the one set before.
        /// </summary>
        public void SetNavigationImage(HeaderBarNavigationType type, EventHandler action = null)
        {
            if (_templateChild("image") is Image image)
            {
                switch (type)
                {
                    case HeaderBarNavigationType.Back:
                        image.Source = "arrow_left";
                        break;
                    case HeaderBarNavigationType.Cross:
                        image.Source = "close";
                        break;
                    case HeaderBarNavigationType.Custom:
                        break;
                    default:
                        image.Source = "";
                        break;
                }
            }

            if (action != null && _templateChild("tg") is TapGestureRecognizer tap)
            {
                if (_navigationAction != null)
                    tap.Tapped -= _navigationAction;
                _navigationAction = action;
                tap.Tapped += action;
            }
        }

        public void SetNavigationText(string text)
        {
            if (_templateChild("label") is Label label)
                label.Text = text;
        }

        public void SetShoppingCartButton(ViewModelBase viewModel)
        {
            if (_templateChild("cart") is View cart)
            {
                cart.BindingContext = viewModel;
                cart.IsVisible = viewModel != null;
            }
        }
    }
}
