/*
 * Loads the signed-in user's settings through the data service and saves them back whenever the
 * settings object, or any of its push-notification or newsletter entries, raises PropertyChanged.
 * Each save detaches the handlers first, sends the settings together with the current order,
 * stores the returned order and assigns the returned settings to VM, whose setter attaches the
 * handlers to them. If the save fails, the handlers go back onto the unchanged object. A separate
 * command moves the newsletter subscription state through the data service and then reloads the
 * current order. Init has to run before the email and settings are loaded.
 */
using System.Threading.Tasks;
using Jaldazo.XamarinApp.Core;
using Xamarin.Forms;
using System.Windows.Input;
using System;
using Jaldazo.XamarinApp.Helpers;
using System.ComponentModel;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Shop.Api;
using Jaldazo.Utils.Base.Services;
using Jaldazo.Utils.Extensions;
using Jaldazo.XamarinApp.Enums;
using Jaldazo.XamarinApp.Utils;

namespace Jaldazo.XamarinApp.ViewModels
{
    public class AccountSettingsPageModel : BasePageModel
    {
        private readonly IApplicationContext _applicationContext;
        private UserSettingsViewModel _vm;
        private string _emailAddress;
        private ENewsletterSubscription _newsletterState;

        public AccountSettingsPageModel(IApplicationContext applicationContext, ILanguageService languageService)
        {
            LanguageService = languageService;
            _applicationContext = applicationContext;
            // Only a Newsletter value of 1 sets Subscribed here. Otherwise NewsletterState keeps
            // the enum's default value and the subscribed text stays null.
            if (_applicationContext.CurrentUser.Newsletter == 1)
            {
                NewsletterState = ENewsletterSubscription.Subscribed;
                NewsletterSubscribedLongText = languageService.GetTranslation("NewsletterSubscribedLong");
            }

            HeaderTitle = LanguageService.Translations[nameof(LanguageIndex.AccountSettingsModel_Title)];
            NewsletterCommand = new AsyncCommand(ExecuteNewsletterCommand);
        }

        public ILanguageService LanguageService { get; }

        public ICommand NewsletterCommand { get; }

        public UserSettingsViewModel VM
        {
            get => _vm;
            // Handlers leave the old object before the new one is stored and observed, so a
            // replaced settings object stops triggering saves.
            private set
            {
                if (_vm != value)
                {
                    UnobserveVM();
                    _vm = value;
                    ObserveVM();
                    RaisePropertyChanged();
                }
            }
        }

        public string EmailAddress
        {
            get => _emailAddress;
            private set
            {
                if (_emailAddress != value)
                {
                    _emailAddress = value;
                    RaisePropertyChanged();
                }
            }
        }

        public ENewsletterSubscription NewsletterState
        {
            get => _newsletterState;
            private set
            {
                if (_newsletterState != value)
                {
                    _newsletterState = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// These auto-properties raise no PropertyChanged themselves, so setting them does not
        /// notify bindings.
        /// </summary>
        public string NewsletterNotSubscribedLongText { get; set; }
        public string NewsletterSubscribedLongText { get; set; }
        public string NewsletterResendEmailText { get; set; }

        public override void Init(object initData)
        {
            base.Init(initData);

            // The null-conditional leaves EmailAddress null when there is no current user, instead
            // of throwing.
            EmailAddress = _applicationContext.CurrentUser?.Email;
            // LoadSettings returns false only when it is cancelled; it returns true after a
            // successful load and also after it has shown an error.
            SetupReliablePageLoad(LoadSettings);
        }

        private async Task<bool> LoadSettings()
        {
            try
            {
                HeaderTitle = LanguageService.Translations[nameof(LanguageIndex.AccountSettingsModel_Title)];
                // The busy scope ends when the fetch finishes or throws, and the fetch is
                // cancelled once the page disappears.
                using (StartBusyOperation())
                    VM = await _applicationContext.DataService.GetUserSettings(CancellationWhenPageDisappears);
                return true;
            }
            catch (OperationCanceledException)
            {
                // A cancelled load reports false and shows no error.
                return false;
            }
            catch (Exception ex)
            {
                // Any other failure shows the page error with a button that closes the page.
                await SetPageError(ex, buttonAction: async () =>
                {
                    await OnPageClose();
                    return true;
                });
                return true;
            }
        }
        
        /// <summary>
        /// Every property change on the settings or on any entry in its two lists starts a full
        /// save; which property changed is ignored.
        /// </summary>
        private void VM_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            SaveUserSettings();
        }

        /// <summary>
        /// Declared async void, so callers cannot await it, and every exception has to be caught
        /// inside.
        /// </summary>
        private async void SaveUserSettings()
        {
            try
            {
                using (StartBusyOperation())
                {
                    // With the handlers removed while the request runs, edits made during a save
                    // start no overlapping save. They are reattached through the VM setter when
                    // the server's settings are assigned, or in the catch block.
                    UnobserveVM();
                    var request = new ApiSaveUserSettings { Order = _applicationContext.CurrentOrder, NewSettings = VM };
                    var result = await _applicationContext.DataService.SaveUserSettings(request);
                    // The save result carries both the updated order and the stored settings.
                    _applicationContext.SetCurrentOrder(result);
                    VM = result.UserSettings;
                }
            }
            catch (Exception ex)
            {
                SetPageError(ex);
                // Reattaches to the unchanged object so later edits still trigger a save.
                ObserveVM();
            }
        }

        private void ObserveVM()
        {
            // Does nothing until the settings have loaded.
            if (VM == null) return;
            VM.PropertyChanged += VM_PropertyChanged;
            VM.PushNotifications.ForEach(x => x.PropertyChanged += VM_PropertyChanged);
            VM.Newsletters.ForEach(x => x.PropertyChanged += VM_PropertyChanged);
        }

        private void UnobserveVM()
        {
            if (VM == null) return;
            VM.PropertyChanged -= VM_PropertyChanged;
            VM.PushNotifications.ForEach(x => x.PropertyChanged -= VM_PropertyChanged);
            VM.Newsletters.ForEach(x => x.PropertyChanged -= VM_PropertyChanged);
        }

        /// <summary>
        /// Moves the newsletter state one step per call: Notsubscribed to Pending, Pending stays
        /// Pending after resending the email, Subscribed to Unsubscribe. Any other state only
        /// refreshes the order.
        /// </summary>
        public async Task<VoidType> ExecuteNewsletterCommand()
        {
            if (NewsletterState == ENewsletterSubscription.Unsubscribe)
            {
                NewsletterSubscribedLongText = await _applicationContext.DataService.NewsletterSubscribe();
                NewsletterState = ENewsletterSubscription.Pending;
            }
            else if(NewsletterState == ENewsletterSubscription.Pending)
            {
                await _applicationContext.DataService.NewsletterResendEmail();
                NewsletterState = ENewsletterSubscription.Pending;
            }
            else if (NewsletterState == ENewsletterSubscription.Subscribed)
            {
                NewsletterNotSubscribedLongText = await _applicationContext.DataService.NewsletterUnsubscribe();
                NewsletterState = ENewsletterSubscription.Unsubscribe;
            }

            // Runs after every branch and also when no branch matched, so the current order is
            // reloaded from the server each time the command executes.
            var order = await _applicationContext.DataService.OrderGetViewModel(_applicationContext.CurrentOrder);
            _applicationContext.SetCurrentOrder(order);

            return VoidType.Instance;
        }
    }
}
