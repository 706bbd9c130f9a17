/*
 * Builds AsyncCommand objects bound to a page model that push or pop pages and popups through the
 * model's CoreMethods, or that add or remove an order coupon through the application context's
 * data service. The navigation commands pass the fixed data argument when it is non-null, and
 * otherwise pass the command parameter. Both coupon commands finish in UpdateUIForCouponChange,
 * which expands the first coupon row of the returned order, stores the result as the current order
 * and then shows its hints. Coupon failures go to BasePageModel.SetPageError. Every command falls
 * back to CanAlwaysExecute when no canExecute predicate is given.
 */
using Jaldazo.Shop.ViewModels;
using Jaldazo.UtilsStd;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Enums;
using Jaldazo.XamarinApp.Extensions;
using Jaldazo.XamarinApp.ViewModels;
using FreshMvvm;
using System;
using System.Linq;

namespace Jaldazo.XamarinApp.Utils
{
    internal static class CommandFactory
    {
        /// <summary>
        /// The predicate is fixed when the command is built, while data and transition type are
        /// captured at that point and reused on every execution.
        /// </summary>
        public static AsyncCommand<object> CreateNavigationCommand<TPageModel>(this FreshBasePageModel model, bool modal = true, bool animate = true, object data = null, ETransitionType transitionType = ETransitionType.Default, Func<object, bool> canExecute = null)
            where TPageModel : FreshBasePageModel
        {
            return new AsyncCommand<object>(
                execute: async (commandParam) =>
                {
                    // The transition type has to be set on the parent before the push so that the
                    // push uses it; if the parent is another kind of page, the push goes ahead
                    // unchanged.
                    if (model.CurrentPage?.Parent is JaldazoTransitionNavigationPage parent)
                    {
                        parent.TransitionType = transitionType;
                    }
                    // A non-null data argument always wins: with data null and parameter 42, the
                    // page model receives 42, while with data "a" it receives "a" whatever the
                    // parameter is.
                    await model.CoreMethods.PushPageModel<TPageModel>(data ?? commandParam, modal, animate);
                },
                canExecute: canExecute ?? CanAlwaysExecute,
                false);
        }

        /// <summary>
        /// Navigates at once instead of returning a command, and passes data with no fallback;
        /// being async void, it gives the caller no task to await.
        /// </summary>
        public static async void CreateNavigationCommand<TPageModel>(this FreshBasePageModel model, bool modal, bool animate, ETransitionType transitionType, object data)
            where TPageModel : FreshBasePageModel
        {
            if (model.CurrentPage?.Parent is JaldazoTransitionNavigationPage parent)
            {
                parent.TransitionType = transitionType;
            }
            await model.CoreMethods.PushPageModel<TPageModel>(data, modal, animate);
        }

        public static AsyncCommand<object> CreatePopupNavigationCommand<TPageModel>(this FreshBasePageModel model, bool animate = true, object data = null, Func<object, bool> canExecute = null)
            where TPageModel : FreshBasePageModel
        {
            return new AsyncCommand<object>(
                execute: async (commandParam) =>
                {
                    // Same data-or-parameter rule as page navigation, but no transition type is
                    // applied to popups.
                    await model.CoreMethods.PushPopupPageModel<TPageModel>(data ?? commandParam, animate);
                },
                canExecute: canExecute ?? CanAlwaysExecute,
                false);
        }

        /// <summary>
        /// Pops with the model's own PageIsModal flag, so callers do not choose between a modal and
        /// a stack pop.
        /// </summary>
        public static AsyncCommand<object> CreatePopPageCommand(this BasePageModel model, bool animate = true, object data = null, Func<object, bool> canExecute = null)
        {
            return new AsyncCommand<object>(
                execute: async (commandParam) =>
                {
                    await model.CoreMethods.PopPageModel(data ?? commandParam, model.PageIsModal, animate);
                },
                canExecute: canExecute ?? CanAlwaysExecute,
                false);
        }

        public static AsyncCommand<object> CreatePopPopupCommand(this FreshBasePageModel model, bool animate = true, Func<object, bool> canExecute = null)
        {
            return new AsyncCommand<object>(
                execute: async (commandParam) =>
                {
                    // The command parameter is ignored here, since popping a popup takes only the
                    // animate flag.
                    await model.CoreMethods.PopPopupPageModel(animate);
                },
                canExecute: canExecute ?? CanAlwaysExecute,
                false);

        }

        public static AsyncCommand<ApiCouponInputRowViewModel> CreateAddCouponCommand(this BasePageModel model, IApplicationContext applicationContext, bool fromCart, Func<object, bool> canExecute = null)
        {
            return new AsyncCommand<ApiCouponInputRowViewModel>(
                execute: async (couponInputRow) =>
                {
                    try
                    {
                        // Sends the current order with the row's code; a null row throws inside
                        // the try and ends up in SetPageError.
                        ApiOrderResponse result = await applicationContext.DataService.OrderAddCoupon(applicationContext.CurrentOrder, couponInputRow.Code, fromCart);
                        UpdateUIForCouponChange(model, applicationContext, result);
                    }
                    catch (Exception e)
                    {
                        BasePageModel.SetPageError(e);
                    }
                },
                canExecute: canExecute ?? CanAlwaysExecute,
                false);
        }

        public static AsyncCommand<ApiCouponInputRowViewModel> CreateRemoveCouponCommand(this BasePageModel model, IApplicationContext applicationContext, bool fromCart, Func<object, bool> canExecute = null)
        {
            return new AsyncCommand<ApiCouponInputRowViewModel>(
                execute: async (couponInputRow) =>
                {
                    try
                    {
                        // Only the current order and fromCart are sent, so the row passed to the
                        // command is not used for removal.
                        ApiOrderResponse result = await applicationContext.DataService.OrderRemoveCoupon(applicationContext.CurrentOrder, fromCart);
                        UpdateUIForCouponChange(model, applicationContext, result);
                    }
                    catch (Exception e)
                    {
                        BasePageModel.SetPageError(e);
                    }
                },
                canExecute: canExecute ?? CanAlwaysExecute,
                false);
        }

        private static void UpdateUIForCouponChange(BasePageModel model, IApplicationContext applicationContext, ApiOrderResponse result)
        {
            // Only the first coupon row of the returned view model is expanded; when none exists,
            // expansion is skipped, but the order and hints are still updated.
            ApiCouponInputRowViewModel couponRow = result.ViewModel.OrderPoOrderRows.OfType<ApiCouponInputRowViewModel>().FirstOrDefault();
            if (couponRow != null)
            {
                couponRow.IsExpanded = true;
            }

            // The returned order replaces the current one before its hints are shown on the page.
            applicationContext.SetCurrentOrder(result);
            model.SetPageHints(result.Hints);
        }

        public static AsyncCommand<bool> CreateRemoveFreeSamplesCommand(this BasePageModel model, bool animate = true, Func<bool, bool> canExecute = null)
        {
            return new AsyncCommand<bool>(
                execute: async (useFreeSamples) =>
                {
                    // The parameter is the new free-samples choice: the confirmation popup opens
                    // only when it is false, and true does nothing.
                    if (!useFreeSamples)
                    {
                        await model.CoreMethods.PushPopupPageModel<RemoveFreeSamplesPopupModel>(animate, true);
                    }
                },
                canExecute: canExecute ?? CanAlwaysExecute,
                false);
        }

        /// <summary>
        /// Generic, so one method serves as the fallback for both the object and the bool
        /// predicates.
        /// </summary>
        private static bool CanAlwaysExecute<T>(T b) => true;
    }
}
