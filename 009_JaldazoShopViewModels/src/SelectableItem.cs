/*
 * A selectable text item whose Selected and Text are stored through SetProperty. ToString gives
 * e.g. "Red (selected)" or "Red (not selected)".
 */
namespace Jaldazo.Shop.ViewModels
{
    public class SelectableItem : ViewModelBase, ISelectable
    {
        private bool _selected;
        private string _text;

        public bool Selected
        {
            get => _selected;
            set => this.SetProperty(ref _selected, value);
        }

        public string Text
        {
            get => _text;
            set => this.SetProperty(ref _text, value);
        }

        public override string ToString()
        {
            return this.Text + " (" + (this.Selected ? "selected" : "not selected") + ")";
        }
    }
}
