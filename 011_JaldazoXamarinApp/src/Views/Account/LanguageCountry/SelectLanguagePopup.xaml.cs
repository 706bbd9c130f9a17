/*
 * Code-behind for a popup that switches the app language to German or English. A tap first reloads
 * the texts and updates the request header, the application context and the startup language id. A
 * guarded block then tells the server about the change, fetches the current order again and closes
 * the popup. Errors from either stage go to BasePageModel.SetPageError.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Utils.Base.Services;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Enums;
using Jaldazo.XamarinApp.ViewModels;
using FreshMvvm;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views.Account.LanguageCountry
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectLanguagePopup
    {
        private bool _working;

        public SelectLanguagePopup()
        {
            InitializeComponent();
        }

        private void SwitchLanguageToGerman_Tapped(object sender, EventArgs e)
        {
            ChangeLanguage(ELanguageCodes.de);
        }

        private void SwitchLanguageToEnglish_Tapped(object sender, EventArgs e)
        {
            ChangeLanguage(ELanguageCodes.en);
        }

        private async void ChangeLanguage(ELanguageCodes language)
        {
            try
            {
                // The language service loads the texts for the chosen language before the header
                // and the context change, so screens that react to the change read the new texts.
                FreshIOC.Container.Resolve<ILanguageService>().ReadTexts(new List<int> { (int)language });
                IApplicationContext applicationContext = FreshIOC.Container.Resolve<IApplicationContext>();
                applicationContext.DataService.SetRequestHeader("LanguageId", ((int)language).ToString());
                await applicationContext.OnLanguageChanged((int)language);
                StartupWorkflow.Instance.LanguageId = (int)language;

                // This guard covers only the server update below. The local language steps above
                // run again on every tap.
                if (_working)
                    return;

                try
                {
                    // The flag is cleared only in the catch. After a successful run it stays set,
                    // so later calls on this popup instance skip the server block.
                    _working = true;

                    IApplicationContext context = FreshIOC.Container.Resolve<IApplicationContext>();
                    await context.DataService.ChangeLanguage((int)language);
                    // The current order is fetched again after the server-side language change and
                    // stored back in the context.
                    ApiOrderResponse refetchedOrder = await context.DataService.OrderGetViewModel(applicationContext.CurrentOrder);
                    applicationContext.SetCurrentOrder(refetchedOrder);

                    // The popup is popped only when something is on the stack, which avoids
                    // popping an empty stack.
                    if (PopupNavigation.Instance.PopupStack.Any())
                        await PopupNavigation.Instance.PopAsync();
                }
                catch (Exception ex)
                {
                    _working = false;
                    BasePageModel.SetPageError(ex, "OK");
                }

            }
            catch (Exception ex)
            {
                BasePageModel.SetPageError(ex, "OK");
            }
        }

        private async void Cancel(object sender, EventArgs e)
        {
            if (PopupNavigation.Instance.PopupStack.Any())
                await PopupNavigation.Instance.PopAsync();
        }

        /// <summary>
        /// Resolved from the container on each access rather than stored in a field.
        /// </summary>
        public ILanguageService LanguageService => FreshIOC.Container.Resolve<ILanguageService>();
    }
}
