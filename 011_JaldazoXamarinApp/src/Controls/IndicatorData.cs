/*
 * Bindable indicator item whose Color is black when Selected and a fixed hex color otherwise.
 */
using Jaldazo.Shop.ViewModels;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls
{
    public class IndicatorData : ViewModelBase
    {
        private bool _selected;

        public bool Selected
        {
            get => _selected;
            set
            {
                SetProperty(ref _selected, value);
                // Color is computed from Selected, so bindings to it must be told that it changed
                // too.
                RaisePropertyChanged(nameof(Color));
            }
        }

        public Color Color => Selected ? Color.Black : Color.FromHex("#d7d8da");
    }
}
