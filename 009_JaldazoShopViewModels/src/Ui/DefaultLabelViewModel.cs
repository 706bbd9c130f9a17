/*
 * Label control data holding text, a style and a NavigationBase link; it has no logic.
 */
namespace Jaldazo.Shop.ViewModels.Ui
{
    public class DefaultLabelViewModel : BaseControlViewModel, IStyle, ILink
    {
        public string Text { get; set; }

        public string Style { get; set; }

        public NavigationBase Link { get; set; }
    }
}
