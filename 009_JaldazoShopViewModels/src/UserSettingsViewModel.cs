/*
 * Holds a user's settings: language id, free-samples choice, and two collections of checkbox
 * settings for push notifications and newsletters. Each setter stores the value and raises
 * PropertyChanged with the property's name only when the value differs.
 */
using Jaldazo.Shop.Api;
using System.Collections.ObjectModel;

namespace Jaldazo.Shop.ViewModels
{
    public class UserSettingsViewModel : ViewModelBase
    {
        private int? _languageId;
        public int? LanguageID
        {
            get { return _languageId; }
            set
            {
                // Nullable comparison: null against null counts as equal and raises nothing, while
                // null against 3 raises.
                if (_languageId != value)
                {
                    _languageId = value;
                    // The string must match the property name exactly, including the capital "ID".
                    RaisePropertyChanged("LanguageID");
                }
            }
        }
        private FreeSamplesSetting? _freeSamplesSetting;
        public FreeSamplesSetting? FreeSamplesSetting
        {
            get { return _freeSamplesSetting; }
            set
            {
                if (_freeSamplesSetting != value)
                {
                    _freeSamplesSetting = value;
                    RaisePropertyChanged("FreeSamplesSetting");
                }
            }
        }

        private ObservableCollection<CheckboxUserSettingViewModel> _pushNotifications;
        public ObservableCollection<CheckboxUserSettingViewModel> PushNotifications
        {
            get { return _pushNotifications; }
            set
            {
                // Compares references, so changes inside the collection do not pass through this
                // setter; ObservableCollection reports those itself.
                if (_pushNotifications != value)
                {
                    _pushNotifications = value;
                    RaisePropertyChanged("PushNotifications");
                }
            }
        }

        private ObservableCollection<CheckboxUserSettingViewModel> _newsletters;
        public ObservableCollection<CheckboxUserSettingViewModel> Newsletters
        {
            get { return _newsletters; }
            set
            {
                if (_newsletters != value)
                {
                    _newsletters = value;
                    RaisePropertyChanged("Newsletters");
                }
            }
        }
    }
}
