/*
 * Backs the page shown after an order was placed. Init first loads an optional image-text slider,
 * then reloads the current order and announces the placement. When Init gets the place-order
 * response, it also exposes the Trusted Shops and Sovendus URLs and asks the store review service
 * about the current user. The Zenloop rating flow lets the user pick a mark, optionally type a
 * comment and submit, and IsZenloopCompleted takes the service's result. The widget flags are
 * computed from the URLs, so the URL setters raise change notifications for them as well.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Shop.ViewModels.Api;
using Jaldazo.Utils.Base.Services;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Utils;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.ViewModels
{
    internal class CheckoutThankyouPageModel : BasePageModel
    {
        private readonly Services.IStoreReviewService _storeReviewService;
        private readonly IApplicationContext _context;
        private string _trustedShopsUrl;
        private bool _isZenloopCommentNeeded;
        private bool _hasZenloopWidget;
        private bool _isZenloopCompleted;
        private string _zenloopReviewText;
        private int _currentZenloopMark;
        private string _sovendusUrl;
        private ImageTextSliderViewModel _ImageTextSliderContent;

        public CheckoutThankyouPageModel(Services.IStoreReviewService storeReviewService, IApplicationContext context,
            ILanguageService languageService)
        {
            _storeReviewService = storeReviewService;
            LanguageService = languageService;
            _context = context;
            
            HeaderTitle = this.LanguageService.Translations["CheckoutThankyouModel_Title"];

            GotoDashboardCommand = new AsyncCommand(ExecuteGotoDashboard);

            CompleteZenloopCommand = new AsyncCommand(ExecuteCompleteZenloop);

            OnZenloopMarkCommand = new Command<object>(ExecuteOnZenloopMarkCommand);
        }

        public ICommand OnZenloopMarkCommand { get; }

        public AsyncCommand CompleteZenloopCommand { get; }

        public ILanguageService LanguageService { get; }

        /// <summary>
        /// Once Init has set HasZenloopWidget to true, this is true whatever the two URLs hold.
        /// </summary>
        public bool HasAnyWidget => HasTrustedShopsWidget || HasZenloopWidget || HasSovendusWidget;

        public bool HasTrustedShopsWidget => !string.IsNullOrEmpty(TrustedShopsUrl);

        public string TrustedShopsUrl
        {
            get => _trustedShopsUrl;
            private set
            {
                if (_trustedShopsUrl != value)
                {
                    _trustedShopsUrl = value;
                    RaisePropertyChanged(() => TrustedShopsUrl);
                    // The computed properties have no setters of their own, so they are notified
                    // here whenever the URL changes.
                    RaisePropertyChanged(() => HasTrustedShopsWidget);
                    RaisePropertyChanged(() => HasAnyWidget);
                }
            }
        }

        public ImageTextSliderViewModel ImageTextSliderContent
        {
            get => _ImageTextSliderContent;
            private set
            {
                // Compared by reference, so assigning a different instance with equal content
                // still raises a change.
                if (!ReferenceEquals(_ImageTextSliderContent, value))
                {
                    _ImageTextSliderContent = value;
                    RaisePropertyChanged(() => ImageTextSliderContent);
                }
            }
        }

        public bool IsZenloopCommentNeeded
        {
            get => _isZenloopCommentNeeded;
            private set
            {
                if (_isZenloopCommentNeeded != value)
                {
                    _isZenloopCommentNeeded = value;
                    RaisePropertyChanged(() => IsZenloopCommentNeeded);
                }
            }
        }

        public bool HasZenloopWidget
        {
            get => _hasZenloopWidget;
            private set
            {
                if (_hasZenloopWidget != value)
                {
                    _hasZenloopWidget = value;
                    RaisePropertyChanged(() => HasZenloopWidget);
                }
            }
        }

        public bool IsZenloopCompleted
        {
            get => _isZenloopCompleted;
            private set
            {
                if (_isZenloopCompleted != value)
                {
                    _isZenloopCompleted = value;
                    RaisePropertyChanged(() => IsZenloopCompleted);
                }
            }
        }

        /// <summary>
        /// The only public setter here, so a binding can write the typed comment into it.
        /// ExecuteCompleteZenloop reads it when submitting.
        /// </summary>
        public string ZenloopReviewText
        {
            get => _zenloopReviewText;
            set
            {
                if (_zenloopReviewText != value)
                {
                    _zenloopReviewText = value;
                    RaisePropertyChanged(() => ZenloopReviewText);
                }
            }
        }

        public int CurrentZenloopMark
        {
            get => _currentZenloopMark;
            private set
            {
                if (_currentZenloopMark != value)
                {
                    _currentZenloopMark = value;
                    RaisePropertyChanged(() => CurrentZenloopMark);
                }
            }
        }

        public bool HasSovendusWidget => !string.IsNullOrEmpty(SovendusUrl);

        public string SovendusUrl
        {
            get => _sovendusUrl;
            private set
            {
                if (_sovendusUrl != value)
                {
                    _sovendusUrl = value;
                    RaisePropertyChanged(() => SovendusUrl);
                    RaisePropertyChanged(() => HasSovendusWidget);
                    RaisePropertyChanged(() => HasAnyWidget);
                }
            }
        }

        /// <summary>
        /// async void: callers cannot await it, and properties fill in as each await completes.
        /// Exceptions in both blocks are caught and shown as page errors.
        /// </summary>
        public override async void Init(object initData)
        {
            base.Init(initData);

            // Fetched before the order reload; a failure here is shown as a page error, and the
            // order is still reloaded below.
            try
            {
                var imageTextSliderContent = await _context.DataService.GetOrderConfirmServices();
                // Null content, null Items or an empty list all fail this check, since a null
                // count compares false, so the slider stays unset.
                if (imageTextSliderContent?.Items?.Count > 0)
                {
                    ImageTextSliderContent = imageTextSliderContent;
                }
            }
            catch (Exception e)
            {
                await SetPageError(e);
            }

            
            // Set before the order reload, so the Zenloop widget is shown even if the reload below
            // fails.
            HasZenloopWidget = true;
            try
            {
                // An empty ApiOrder is sent, and the returned order replaces the application's
                // current order.
                var order = new ApiOrder();
                var response = await _context.DataService.OrderGetViewModel(order);
                _context.SetCurrentOrder(response);
                // Sent only after the reload succeeded. Subscribers such as DashboardPageModel's
                // order-placed handler react to it.
                JaldazoMessaging.SendOrderPlaced();
                
                // Without a place-order response, both URLs stay empty and no review is requested.
                if (initData is ApiPlaceOrderResponse placeOrderResponse)
                {
                    TrustedShopsUrl = placeOrderResponse.TrustedShopsUrl;
                    SovendusUrl = placeOrderResponse.SovendusUrl;

                    // The email is null when there is no current user, and it is passed on as is.
                    var email = _context?.CurrentUser?.Email;
                    await _storeReviewService.RequestReviewForUser(email);
                }
            }
            catch (Exception e)
            {
                await SetPageError(e);
            }
        }

        private void ExecuteOnZenloopMarkCommand(object itemNumber)
        {
            IsZenloopCommentNeeded = true;
            // The command parameter is parsed as an integer, e.g. "4" gives 4. A non-numeric
            // parameter throws FormatException, but only after the comment flag is already set.
            CurrentZenloopMark = int.Parse(itemNumber.ToString());
        }

        public ICommand GotoDashboardCommand { get; }

        /// <summary>
        /// Static, since resetting navigation to the dashboard needs no page state.
        /// </summary>
        private static async Task<VoidType> ExecuteGotoDashboard()
        {
            await App.Current.ClearNavigateAndResetToDashboard();
            return VoidType.Instance;
        }

        private async Task<VoidType> ExecuteCompleteZenloop()
        {
            // Defaults for an anonymous submission. The identity joins the device manufacturer,
            // model, OS version and device name without separators.
            var zenloopSubmitionModel = new Shop.ViewModels.ViewModels.Zenloop.ZenloopSubmitionModel()
            {
                first_name = "Anonym",
                response = "empty",
                identity = DeviceInfo.Manufacturer + DeviceInfo.Model + DeviceInfo.VersionString + DeviceInfo.Name,
                identity_type = "custom"
            };
            // A current user's names and email replace the anonymous defaults.
            if (_context.CurrentUser != null)
            {
                zenloopSubmitionModel.first_name = _context.CurrentUser.Forename;
                zenloopSubmitionModel.last_name = _context.CurrentUser.Name;
                zenloopSubmitionModel.identity = _context.CurrentUser.Email;
            }

            if (!string.IsNullOrEmpty(ZenloopReviewText))
            {
                zenloopSubmitionModel.response = ZenloopReviewText;
            }

            // The mark is doubled before submission, e.g. 4 is sent as 8, and it is 0 if no mark
            // was picked. The boolean result becomes IsZenloopCompleted.
            IsZenloopCompleted = await _context.DataService.SubmitZenloopAnswer(zenloopSubmitionModel, CurrentZenloopMark * 2);
            return VoidType.Instance;
        }
    }
}
