/*
 * Backs the start screen: three commands lead to login, registration or the country page, and a
 * guest command or a successful auto login replaces the root navigation with the main stack. After
 * a shop country change, Init can receive an (old code, new code, flag, show) tuple, and the two
 * text properties then build a notice about the new shop from the old and new codes. The old code
 * picks the notice language: German for the three codes in the first case group and English for
 * every other value. The new code picks the country phrase put into the template.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using Jaldazo.Utils.Base.Services;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Utils;

namespace Jaldazo.XamarinApp.ViewModels
{
    public class SplashPageModel : BasePageModel
    {
        /// <summary>
        /// Country codes, each a distinct power of two from 1 to 65536. The properties below
        /// compare them only with ==, so a value holding several of these bits, such as 5, matches
        /// no single code and falls to the fallback text of its branch.
        /// </summary>
        private const int LanguageGerman = 1;
        private const int LanguageEnglish = 2;
        private const int LanguageSwitzerland = 4;
        private const int LanguageSweden = 8;
        private const int LanguageAustria = 16;
        private const int LanguageDenmark = 32;
        private const int LanguageUK = 64;
        private const int LanguageItaly = 128;
        private const int LanguageFrance = 256;
        private const int LanguageSpain = 512;
        private const int LanguageNetherlands = 1024;
        private const int LanguageBelgium = 2048;
        private const int LanguageIreland = 4096;
        private const int LanguageFinnland = 8192;
        private const int LanguagePoland = 16384;
        private const int LanguagePortugal = 32768;
        private const int LanguageCzechRepublic = 65536;

        public SplashPageModel(ILanguageService languageService)
        {
            ShowLoginPageCommand = new AsyncCommand(ExecuteShowLoginPage);
            ShowRegisterPageCommand = new AsyncCommand(ExecuteShowRegisterPage);
            GoAsGuestCommand = new AsyncCommand(ExecuteGoAsGuest);
            ChangeCountryCommand = new AsyncCommand(ExecuteChangeCountryPage);
            LanguageService = languageService;
        }

        /// <summary>
        /// Set only from Item4 of the init tuple in Init; this class never reads it.
        /// </summary>
        public bool ShowChangeCountry { get; set; }
        /// <summary>
        /// Hold codes compared against the constants above: NewLanguage picks the country phrase
        /// and OldLanguage the text language. Both start at 0, which makes the notice English and
        /// about Germany until Init sets them.
        /// </summary>
        public int NewLanguage { get; set; }
        public int OldLanguage { get; set; }
        /// <summary>
        /// Set from Item3 of the init tuple; this class does not read it.
        /// </summary>
        public string NewFlag { get; set; }

        /// <summary>
        /// Builds the headline for the country change notice on every read. OldLanguage chooses the
        /// German or English template and NewLanguage chooses the adjective inserted into it.
        /// Example: OldLanguage 16 and NewLanguage 128 take the first case group and return the
        /// German template with the Italian adjective, while OldLanguage 2 with the same
        /// NewLanguage takes the default branch and returns the English one.
        /// </summary>
        public string ChangeCountryTitle
        {
            get
            {
                // Each template has one {0} slot, filled by string.Format with the adjective
                // chosen below.
                string de = "Du bist jetzt im {0} Shop!";
                string en = "You are now in the {0} shop!";

                // Only OldLanguage decides the language of the text. NewLanguage is tested
                // separately inside each branch, so both branches must list the same codes to stay
                // in step.
                switch (OldLanguage)
                {
                    // Codes 1, 4 and 16 share the German-language branch; every other value,
                    // including 0, goes to default.
                    case LanguageGerman:
                    case LanguageSwitzerland:
                    case LanguageAustria:
                        // The first match wins. Because the codes are distinct, at most one test
                        // can be true for a given NewLanguage.
                        if (NewLanguage == LanguageGerman)
                        {
                            return string.Format(de, "deutschen");
                        }
                        if (NewLanguage == LanguageEnglish)
                        {
                            return string.Format(de, "englischen");
                        }
                        if (NewLanguage == LanguageSwitzerland)
                        {
                            return string.Format(de, "schweizer");
                        }
                        if (NewLanguage == LanguageSweden)
                        {
                            return string.Format(de, "schwedischen");
                        }
                        if (NewLanguage == LanguageAustria)
                        {
                            return string.Format(de, "österreichischen");
                        }
                        if (NewLanguage == LanguageDenmark)
                        {
                            return string.Format(de, "dänischen");
                        }
                        if (NewLanguage == LanguageUK)
                        {
                            return string.Format(de, "britischen");
                        }
                        if (NewLanguage == LanguageItaly)
                        {
                            return string.Format(de, "italienischen");
                        }
                        if (NewLanguage == LanguageFrance)
                        {
                            return string.Format(de, "französischen");
                        }
                        if (NewLanguage == LanguageSpain)
                        {
                            return string.Format(de, "spanischen");
                        }
                        if (NewLanguage == LanguageNetherlands)
                        {
                            return string.Format(de, "niederländischen");
                        }
                        if (NewLanguage == LanguageBelgium)
                        {
                            return string.Format(de, "belgischen");
                        }
                        if (NewLanguage == LanguageIreland)
                        {
                            return string.Format(de, "irländischen");
                        }
                        if (NewLanguage == LanguageFinnland)
                        {
                            return string.Format(de, "finnländischen");
                        }
                        if (NewLanguage == LanguagePoland)
                        {
                            return string.Format(de, "polnischen");
                        }
                        if (NewLanguage == LanguagePortugal)
                        {
                            return string.Format(de, "portugiesischen");
                        }
                        if (NewLanguage == LanguageCzechRepublic)
                        {
                            return string.Format(de, "tschechischen");
                        }
                        // Reached when NewLanguage matches no code, for example 0 or a combined
                        // value like 3; the text then falls back to the German shop.
                        return string.Format(de, "deutschen");
                    // English branch for every other OldLanguage, with the same order of tests and
                    // the same fallback as the German branch.
                    default:
                        if (NewLanguage == LanguageGerman)
                        {
                            return string.Format(en, "german");
                        }
                        if (NewLanguage == LanguageEnglish)
                        {
                            return string.Format(en, "english");
                        }
                        if (NewLanguage == LanguageSwitzerland)
                        {
                            return string.Format(en, "suisse");
                        }
                        if (NewLanguage == LanguageSweden)
                        {
                            return string.Format(en, "swedish");
                        }
                        if (NewLanguage == LanguageAustria)
                        {
                            return string.Format(en, "austrian");
                        }
                        if (NewLanguage == LanguageDenmark)
                        {
                            return string.Format(en, "danish");
                        }
                        if (NewLanguage == LanguageUK)
                        {
                            return string.Format(en, "britain");
                        }
                        if (NewLanguage == LanguageItaly)
                        {
                            return string.Format(en, "italian");
                        }
                        if (NewLanguage == LanguageFrance)
                        {
                            return string.Format(en, "french");
                        }
                        if (NewLanguage == LanguageSpain)
                        {
                            return string.Format(en, "spanish");
                        }
                        if (NewLanguage == LanguageNetherlands)
                        {
                            return string.Format(en, "dutch");
                        }
                        if (NewLanguage == LanguageBelgium)
                        {
                            return string.Format(en, "belgian");
                        }
                        if (NewLanguage == LanguageIreland)
                        {
                            return string.Format(en, "irish");
                        }
                        if (NewLanguage == LanguageFinnland)
                        {
                            return string.Format(en, "finnish");
                        }
                        if (NewLanguage == LanguagePoland)
                        {
                            return string.Format(en, "polish");
                        }
                        if (NewLanguage == LanguagePortugal)
                        {
                            return string.Format(en, "portuguese");
                        }
                        if (NewLanguage == LanguageCzechRepublic)
                        {
                            return string.Format(en, "czech");
                        }
                        // Same fallback as the German branch: unmatched NewLanguage values name
                        // the German shop.
                        return string.Format(en, "german");
                }
            }
        }

        /// <summary>
        /// Builds the second notice line the same way as ChangeCountryTitle, with the same switch
        /// on OldLanguage and the same chain on NewLanguage, but puts the country name into a
        /// delivery restriction sentence. Example: OldLanguage 1 and NewLanguage 1024 give the
        /// German sentence naming the Netherlands, while OldLanguage 8 and NewLanguage 4 give the
        /// English sentence naming Switzerland.
        /// </summary>
        public string ChangeCountryMessage
        {
            get
            {
                // The phrases passed in below already carry any article or preposition they need,
                // so each reads correctly straight after the word before {0}.
                string de = "Die Lieferung ist nur innerhalb {0} möglich. Das Produktsortiment und die Zahlungsmöglichkeiten können vom vorherigen Shop abweichen.";
                string en = "Delivery is only possible within {0}. The product range and the payment options may differ from the previous shop.";

                // Kept in step with the switch in ChangeCountryTitle, so title and message always
                // use the same language for a given OldLanguage.
                switch (OldLanguage)
                {
                    case LanguageGerman:
                    case LanguageSwitzerland:
                    case LanguageAustria:
                        if (NewLanguage == LanguageGerman)
                        {
                            return string.Format(de, "Deutschlands");
                        }
                        if (NewLanguage == LanguageEnglish)
                        {
                            return string.Format(de, "Englands");
                        }
                        if (NewLanguage == LanguageSwitzerland)
                        {
                            return string.Format(de, "der Schweiz");
                        }
                        if (NewLanguage == LanguageSweden)
                        {
                            return string.Format(de, "von Schweden");
                        }
                        if (NewLanguage == LanguageAustria)
                        {
                            return string.Format(de, "Österreichs");
                        }
                        if (NewLanguage == LanguageDenmark)
                        {
                            return string.Format(de, "Dänemarks");
                        }
                        if (NewLanguage == LanguageUK)
                        {
                            return string.Format(de, "von Großbritannien");
                        }
                        if (NewLanguage == LanguageItaly)
                        {
                            return string.Format(de, "Italiens");
                        }
                        if (NewLanguage == LanguageFrance)
                        {
                            return string.Format(de, "Frankreichs");
                        }
                        if (NewLanguage == LanguageSpain)
                        {
                            return string.Format(de, "Spaniens");
                        }
                        if (NewLanguage == LanguageNetherlands)
                        {
                            return string.Format(de, "der Niederlande");
                        }
                        if (NewLanguage == LanguageBelgium)
                        {
                            return string.Format(de, "Belgiens");
                        }
                        if (NewLanguage == LanguageIreland)
                        {
                            return string.Format(de, "Irlands");
                        }
                        if (NewLanguage == LanguageFinnland)
                        {
                            return string.Format(de, "Finnlands");
                        }
                        if (NewLanguage == LanguagePoland)
                        {
                            return string.Format(de, "Polens");
                        }
                        if (NewLanguage == LanguagePortugal)
                        {
                            return string.Format(de, "von Portugal");
                        }
                        if (NewLanguage == LanguageCzechRepublic)
                        {
                            return string.Format(de, "Tschechiens");
                        }
                        // Unmatched NewLanguage, such as 0, falls back to Germany, matching the
                        // title's fallback.
                        return string.Format(de, "Deutschlands");
                    // English branch for all other OldLanguage values.
                    default:
                        if (NewLanguage == LanguageGerman)
                        {
                            return string.Format(en, "Germany");
                        }
                        if (NewLanguage == LanguageEnglish)
                        {
                            return string.Format(en, "England");
                        }
                        if (NewLanguage == LanguageSwitzerland)
                        {
                            return string.Format(en, "Switzerland");
                        }
                        if (NewLanguage == LanguageSweden)
                        {
                            return string.Format(en, "Sweden");
                        }
                        if (NewLanguage == LanguageAustria)
                        {
                            return string.Format(en, "Austria");
                        }
                        if (NewLanguage == LanguageDenmark)
                        {
                            return string.Format(en, "Denmark");
                        }
                        if (NewLanguage == LanguageUK)
                        {
                            return string.Format(en, "the United Kingdom");
                        }
                        if (NewLanguage == LanguageItaly)
                        {
                            return string.Format(en, "Italy");
                        }
                        if (NewLanguage == LanguageFrance)
                        {
                            return string.Format(en, "France");
                        }
                        if (NewLanguage == LanguageSpain)
                        {
                            return string.Format(en, "Spain");
                        }
                        if (NewLanguage == LanguageNetherlands)
                        {
                            return string.Format(en, "Netherlands");
                        }
                        if (NewLanguage == LanguageBelgium)
                        {
                            return string.Format(en, "Belgium");
                        }
                        if (NewLanguage == LanguageIreland)
                        {
                            return string.Format(en, "Ireland");
                        }
                        if (NewLanguage == LanguageFinnland)
                        {
                            return string.Format(en, "Finland");
                        }
                        if (NewLanguage == LanguagePoland)
                        {
                            return string.Format(en, "Poland");
                        }
                        if (NewLanguage == LanguagePortugal)
                        {
                            return string.Format(en, "Portugal");
                        }
                        if (NewLanguage == LanguageCzechRepublic)
                        {
                            return string.Format(en, "Czech Republic");
                        }
                        // Falls back to Germany, matching the English title's fallback.
                        return string.Format(en, "Germany");
                }
            }
        }

        /// <summary>
        /// Accepts the change notice data only as a reference Tuple&lt;int, int, string, bool&gt;;
        /// a ValueTuple with the same items does not match, and null or any other type leaves all
        /// four properties at their previous values. Example: Tuple.Create(1, 512, flag, true) sets
        /// OldLanguage 1 and NewLanguage 512, so the title reads in German and names the Spanish
        /// shop.
        /// </summary>
        public override void Init(object initData)
        {
            // The base class receives initData first, whatever its type.
            base.Init(initData);

            if (initData != null)
            {
                // The item order differs from the assignment order below: Item1 is the old code
                // and Item2 the new one.
                if (initData is System.Tuple<int, int, string, bool> data)
                {
                    ShowChangeCountry = data.Item4;
                    NewLanguage = data.Item2;
                    OldLanguage = data.Item1;
                    NewFlag = data.Item3;
                }
            }
        }

        public ILanguageService LanguageService { get; }

        public AsyncCommand ShowLoginPageCommand { get; }
        /// <summary>
        /// Login and register both push LoginAndRegisterPageModel and differ only in the init data,
        /// 0 here and 1 for register. The returned VoidType only satisfies the Task&lt;VoidType&gt;
        /// signature.
        /// </summary>
        private async Task<VoidType> ExecuteShowLoginPage()
        {
            await CoreMethods.PushPageModel<LoginAndRegisterPageModel>(0, true, true);
            return VoidType.Instance;
        }

        public AsyncCommand ShowRegisterPageCommand { get; }
        public ICommand ChangeCountryCommand { get; }
        /// <summary>
        /// Pushes the country selection page model with true as its init data.
        /// </summary>
        private async Task<VoidType> ExecuteChangeCountryPage()
        {
            await CoreMethods.PushPageModel<AccountLanguageCountryPageModel>(true);
            return VoidType.Instance;
        }
        private async Task<VoidType> ExecuteShowRegisterPage()
        {
            await CoreMethods.PushPageModel<LoginAndRegisterPageModel>(1, true, true);
            return VoidType.Instance;
        }

        public AsyncCommand GoAsGuestCommand { get; }
        /// <summary>
        /// Completes synchronously: switching the root involves no await here, so an already
        /// completed task is returned.
        /// </summary>
        private Task ExecuteGoAsGuest()
        {
            ShowMainPage();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Called with startup results. When auto login succeeded it skips the splash choices and
        /// shows the main stack; otherwise the splash stays as it is. initialData must not be null,
        /// because its flag is read directly.
        /// </summary>
        public void TryAutoLogin(StartupLoadDataResult initialData)
        {
            if (initialData.IsAutoLoggedIn)
            {
                ShowMainPage();
            }
        }

        /// <summary>
        /// Shared by the guest command and auto login, so both land on the same root. The
        /// navigation container is selected by this name.
        /// </summary>
        private void ShowMainPage()
        {
            CoreMethods.SwitchOutRootNavigation("MainNavigationStack");
        }
    }
}
