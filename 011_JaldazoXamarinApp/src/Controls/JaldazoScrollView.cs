/*
 * A scroll view with a toggleable flag, where a real change of value raises both a custom event
 * and a property-change notification.
 */
using System;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls
{
    public class JaldazoScrollView : ScrollView
    {
        public Boolean _scollingDisabled;
        public Boolean ScollingDisabled
        {
            get
            {
                return _scollingDisabled;
            }
            set
            {
                // Assigning the current value returns early, so handlers and bindings never see
                // repeat notifications.
                if (_scollingDisabled != value)
                {
                    _scollingDisabled = value;

                    OnScollingDisabledChanged?.Invoke(this, new EventArgs());
                    OnPropertyChanged("ScollingDisabled");
                }
            }
        }

        public event EventHandler<EventArgs> OnScollingDisabledChanged;
    }
}
