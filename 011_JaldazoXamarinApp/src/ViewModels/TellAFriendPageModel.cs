/*
 * Shows the user's referral code and bonus percentage, both fetched from the API after Init, and
 * lets the user share the code through the platform share sheet. TextInfo comes from the
 * navigation data passed to Init.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Utils.Base.Services;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Services;
using Jaldazo.XamarinApp.Utils;
using Xamarin.Essentials;

namespace Jaldazo.XamarinApp.ViewModels
{
    public class TellAFriendPageModel : BasePageModel
    {
        private TextInfoViewModel _textInfo;
        private string _shareCode;
        private string _bonusPercentage;
        private IApiDataService _api;

        public TellAFriendPageModel(IApiDataService api, ILanguageService languageService)
        {
            HeaderTitle = "Tell-a-Friend";
            _api = api;
            LanguageService = languageService;
            ShareCodeCommand = new AsyncCommand(ExecuteShareCodeCommand);
        }

        public ILanguageService LanguageService { get; }
        public ICommand ShareCodeCommand { get; }

        public TextInfoViewModel TextInfo
        {
            get => _textInfo;
            private set
            {
                if (_textInfo != value)
                {
                    _textInfo = value;
                    RaisePropertyChanged();
                }
            }
        }

        public string ShareCode
        {
            get => _shareCode;
            private set
            {
                if (_shareCode != value)
                {
                    _shareCode = value;
                    RaisePropertyChanged();
                }
            }
        }

        public string BonusPercentage
        {
            get => _bonusPercentage;
            private set
            {
                if (_bonusPercentage != value)
                {
                    _bonusPercentage = value;
                    RaisePropertyChanged();
                }
            }
        }

        public override void Init(object initData)
        {
            base.Init(initData);

            // The `as` cast leaves TextInfo null, without throwing, when the init data is missing
            // or of another type.
            TextInfo = initData as TextInfoViewModel;
            SetupReliablePageLoad(InitData);
        }

        /// <summary>
        /// The two requests run one after the other, with no exception handling here, so a failure
        /// propagates to the reliable page load. It returns true once both values are set.
        /// </summary>
        private async Task<bool> InitData()
        {
            ShareCode = await _api.GetUserRefferalCode();
            BonusPercentage = await _api.GetUserRefferalDiscount();

            return true;
        }

        public async Task<VoidType> ExecuteShareCodeCommand()
        {
            // Shares whatever ShareCode holds at the moment of the tap as plain text, and the
            // command completes when the share request returns.
            await Share.RequestAsync(new ShareTextRequest()
            {
                Text = ShareCode,
                Title = "Friend Code"
            });

            return VoidType.Instance;
        }
    }
}
