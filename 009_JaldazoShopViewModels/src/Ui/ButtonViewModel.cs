/*
 * Row control with a Style string; CanBeAlternate returns true.
 */
namespace Jaldazo.Shop.ViewModels.Ui
{
    public class ButtonViewModel : RowControlBaseViewModel
    {
        public override bool CanBeAlternate() => true;

        public string Style { get; set; }
    }
}
