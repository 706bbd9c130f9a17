/*
 * A CollectionView that re-raises its scroll position as XScolled, carrying the vertical offset in
 * ScrollY with ScrollX fixed at 0. It also exposes a ScollingDisabled flag that announces real
 * changes through its own event and through property-changed.
 */
using System;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls
{
    public class JaldazoCollectionView : CollectionView
    {
        public event EventHandler<ScrolledEventArgs> XScolled;
        public event EventHandler<EventArgs> OnScollingDisabledChanged;

        public bool _scollingDisabled = false;
        public JaldazoCollectionView()
        {
            // Android reports the scroll position through Scrolled only; the pages listen to XScolled.
            Scrolled += (sender, e) => XScrolled(e.VerticalOffset, 0);
        }

        /// <summary>
        /// The inset is added to the offset, so an offset of 120 with an inset of 20 reports
        /// ScrollY 140; the constructor always passes an inset of 0.
        /// </summary>
        public void XScrolled(double offsetY, double contentInsetTop)
        {
            double realOffset = offsetY + contentInsetTop;
            XScolled?.Invoke(this, new ScrolledEventArgs(0, realOffset));
        }

        public bool ScollingDisabled
        {
            get => _scollingDisabled;
            set
            {
                // Setting the current value again raises neither event.
                if (_scollingDisabled != value)
                {
                    _scollingDisabled = value;
                    OnScollingDisabledChanged?.Invoke(this, new EventArgs());
                    OnPropertyChanged(nameof(ScollingDisabled));
                }
            }
        }
    }
}
