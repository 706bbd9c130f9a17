/*
 * Base page model for payment pages. It starts a payment session when the page initialises and
 * routes the end of every payment through one guarded finish step. Init calls InitCore, which runs
 * the subclass's StartNewPaymentSessionCore inside a busy operation. Subclasses pass an action to
 * FinishPayment. FinalizeOrderSuccessfully places the order, tracks revenue and then navigates to
 * the thank-you page. The finished-state field stops a second finish from running while one is in
 * progress, or after one has succeeded.
 */
using System;
using System.Threading.Tasks;
using Jaldazo.Shop.ViewModels.Api;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Utils;
using FreshMvvm;

namespace Jaldazo.XamarinApp.ViewModels
{
    public abstract class BasePaymentPageModel : BaseWebViewCallbackPageModel
    {
        /// <summary>
        /// Guards FinishPayment. NotFinished allows a finish, Finishing blocks re-entry while an
        /// action is awaited, and Finished blocks every later finish.
        /// </summary>
        private PaymentFinishedState _paymentFinishedState;
        private readonly IArchitectureSpecific _architectureSpecific;

        protected abstract Task<VoidType> StartNewPaymentSessionCore();

        protected BasePaymentPageModel(
            IApplicationContext applicationContext)
        {
            ApplicationContext = applicationContext;
            // Resolved from the FreshMvvm container instead of being passed in; it is used here
            // only for revenue tracking.
            _architectureSpecific = FreshIOC.Container.Resolve<IArchitectureSpecific>();
        }

        protected IApplicationContext ApplicationContext { get; }

        /// <summary>
        /// Because this is async void, the caller never sees exceptions from InitCore, so
        /// StartNewPaymentSession catches its own failures.
        /// </summary>
        public override async void Init(object initData)
        {
            base.Init(initData);
            await InitCore().ConfigureAwait(true);
        }

        protected virtual async Task<VoidType> InitCore()
        {
            await StartNewPaymentSession().ConfigureAwait(true);
            return VoidType.Instance;
        }

        /// <summary>
        /// Used as the button action of the error shown when placing the order fails. It retries
        /// the payment session and then returns true.
        /// </summary>
        protected virtual async Task<bool> ErrorPopupButtonAction()
        {
            await StartNewPaymentSession().ConfigureAwait(true);
            return true;
        }

        private async Task<VoidType> StartNewPaymentSession()
        {
            // OperationCanceledException is ignored and shows no popup. Any other failure shows an
            // error whose button closes the page.
            try
            {
                // The using block ends the busy operation even when the session start throws.
                using (StartBusyOperation())
                {
                    await StartNewPaymentSessionCore().ConfigureAwait(true);
                }
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception ex)
            {
                SetPageError(
                    ex,
                    buttonAction: async () =>
                    {
                        await OnPageClose().ConfigureAwait(true);
                        return true;
                    });
            }

            return VoidType.Instance;
        }

        protected async void FinishPayment(Func<Task<bool>> finishAction)
        {
            // When called off the UI thread, the call is re-posted to the main thread. The state
            // checks below then only run there, so two callbacks never interleave their
            // transitions.
            if (CurrentPage.Dispatcher.IsInvokeRequired)
            {
                CurrentPage.Dispatcher.BeginInvokeOnMainThread(() => FinishPayment(finishAction));
                return;
            }

            // Example: two success callbacks arrive. The first sets Finishing and awaits its
            // action, and the second sees Finishing and does nothing. If the action returns false,
            // the state goes back to NotFinished so a later callback can try again.
            if (_paymentFinishedState == PaymentFinishedState.NotFinished)
            {
                _paymentFinishedState = PaymentFinishedState.Finishing;
                if (await finishAction().ConfigureAwait(true))
                    _paymentFinishedState = PaymentFinishedState.Finished;
                else
                    _paymentFinishedState = PaymentFinishedState.NotFinished;
            }
        }

        protected async Task<bool> FinalizeOrderSuccessfully()
        {
            try
            {
                // The order and payment data are read from the application context at this moment
                // and are reused for revenue tracking.
                var placeOrderData = CreateApiPlaceOrderData(ApplicationContext);

                var placeOrderResponse = await ApplicationContext.DataService
                    .PlaceOrder(placeOrderData).ConfigureAwait(true);

                //  Track revenue
                try
                {
                    await _architectureSpecific.TrackAdjustRevenueEvent(placeOrderData.Order.ToPay)
                        .ConfigureAwait(true);
                }
                catch (Exception)
                {
                    // The order is already placed; a tracking failure does not change the result.
                }
                // Reached only after the order was placed; errors here are
                // shown but still count as a successful finish.
                await AfterOrderWasSuccessful(placeOrderResponse).ConfigureAwait(true);
                // Returns true even if AfterOrderWasSuccessful failed, because that method catches
                // and shows its own errors.
                return true;
            }
            catch (Exception ex)
            {
                // Placing the order failed. The error button retries the payment session, and
                // returning false resets FinishPayment to NotFinished.
                SetPageError(ex,
                    buttonAction: () => ErrorPopupButtonAction());
                return false;
            }
        }

        internal static ApiPlaceOrderData CreateApiPlaceOrderData(IApplicationContext applicationContext)
        {
            return new ApiPlaceOrderData
            {
                Order = applicationContext.CurrentOrder,
                PaymentData = applicationContext.CurrentPaymentData
            };
        }

        protected async Task<VoidType> AfterOrderWasSuccessful(ApiPlaceOrderResponse placeOrderResponse)
        {
            try
            {
                // Payment data is replaced, based on the current Payment value, before the
                // thank-you page is pushed with the order response.
                await ApplicationContext.SetNewPaymentData(ApplicationContext.CurrentPaymentData.Payment).ConfigureAwait(true);
                await CoreMethods.PushPageModel<CheckoutThankyouPageModel>(placeOrderResponse, true).ConfigureAwait(true);
            }
            catch (Exception ex)
            {
                SetPageError(ex);
            }

            return VoidType.Instance;
        }

        protected async Task<VoidType> ShowPaymentCancelledPage()
        {
            // Shows the translated cancellation texts, with a button that closes the page.
            await SetPageError(
                App.LanguageService.Translations[@"BasePaymentModel_ShowPaymentCancelledPage_ErrorPayment"],
                App.LanguageService.Translations[@"BasePaymentModel_ShowPaymentCancelledPage_ErrorCheckout"],
                App.LanguageService.Translations[@"BasePaymentModel_ShowPaymentCancelledPage_ErrorProcess"],
                App.LanguageService.Translations[@"BasePaymentModel_ShowPaymentCancelledPage_Error"],
                async () =>
                {
                    await OnPageClose().ConfigureAwait(true);
                    return true;
                }).ConfigureAwait(true);
            return VoidType.Instance;
        }

        private enum PaymentFinishedState
        {
            NotFinished = 0,
            Finishing = 1,
            Finished = 2,
        }
    }
}
