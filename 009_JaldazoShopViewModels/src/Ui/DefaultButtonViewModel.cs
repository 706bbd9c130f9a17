/*
 * Button control data holding text, image, style, border width and border color as strings, plus a
 * NavigationBase link; it has no logic.
 */
namespace Jaldazo.Shop.ViewModels.Ui
{
    public class DefaultButtonViewModel : BaseControlViewModel, ILink, IStyle
    {
        public string Text { get; set; }

        public string Image { get; set; }

        public string Style { get; set; }

        public string BorderWidth { get; set; }

        public string BorderColor { get; set; }

        public NavigationBase Link { get; set; }
    }
}
