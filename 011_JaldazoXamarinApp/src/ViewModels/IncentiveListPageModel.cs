/*
 * Loads the list of incentives from the API data service and exposes them as a bindable
 * collection. Init hands LoadIncentives to SetupReliablePageLoad. LoadIncentives fetches the data
 * with the page's cancellation token and swaps in a new collection. The page title is read from
 * the translations under the key IncentiveListModel_Title.
 */
using Jaldazo.Shop.ViewModels;
using Jaldazo.Utils.Base.Services;
using Jaldazo.Utils.Extensions;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Services;
using Jaldazo.XamarinApp.Utils;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.ViewModels
{
    public class IncentiveListPageModel : BasePageModel
    {
        private readonly IApiDataService _service;

        public IncentiveListPageModel(IApiDataService dataService, ILanguageService languageService)
        {
            this.LanguageService = languageService;
            this._service = dataService;
            this.HeaderTitle = LanguageService.Translations["IncentiveListModel_Title"];
            this.ShowIncentiveCommand = new AsyncCommand<IncentiveViewModel>(ExecuteShowIncentive);
        }

        public ILanguageService LanguageService { get; }

        /// <summary>
        /// Starts as an empty collection, so bindings never see null before loading finishes.
        /// </summary>
        private ObservableCollection<IncentiveViewModel> _incentives = new ObservableCollection<IncentiveViewModel>();
        public ObservableCollection<IncentiveViewModel> Incentives
        {
            get { return _incentives; }
            private set
            {
                if (_incentives != value)
                {
                    _incentives = value;
                    RaisePropertyChanged(nameof(Incentives));
                }
            }
        }

        public ICommand ShowIncentiveCommand { get; }

        private Task ExecuteShowIncentive(IncentiveViewModel incentive)
        {
            return Task.CompletedTask;
        }

        public override async void Init(object initData)
        {
            base.Init(initData);

            this.SetupReliablePageLoad(this.LoadIncentives);
        }

        /// <summary>
        /// Replaces the whole collection, which raises a single Incentives property change instead
        /// of one notification per added item. A cancellation returns false quietly. Any other
        /// error is reported through SetPageError.
        /// </summary>
        private async Task<bool> LoadIncentives()
        {

            try
            {

                var incentives = await _service.GetIncentives(CancellationWhenPageDisappears);

                Incentives = new ObservableCollection<IncentiveViewModel>(incentives);

                return true;
            }
            catch (OperationCanceledException)
            {
                return false;
            }
            catch (Exception ex)
            {

                await SetPageError(ex);
                return false;
            }
        }
    }
}
