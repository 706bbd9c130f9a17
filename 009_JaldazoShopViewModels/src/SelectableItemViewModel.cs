/*
 * Item carrying a Selected flag set through the base SetProperty helper. ToString returns
 * "Selected" or "Not selected".
 */
using Jaldazo.Utils.Extensions;

namespace Jaldazo.Shop.ViewModels
{
    public class SelectableItemViewModel : ViewModelBase, ISelectable
    {
        bool _selected = false;
        public bool Selected
        {
            get => _selected;
            set => SetProperty(ref _selected, value);
        }

        public override string ToString()
        {
            return Selected ? "Selected" : "Not selected";
        }
    }
}
