/*
 * Form for writing a product rating. Init copies the product details from the ratings page model
 * into VM, and RateProductCommand runs ExecuteRateProduct asynchronously against the data service.
 */
using Jaldazo.Shop.ViewModels;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Extensions;
using Jaldazo.XamarinApp.Utils;
using Jaldazo.XamarinApp.Services;
using Jaldazo.XamarinApp.Enums;
using FreshMvvm;
using Xamarin.Forms;
using System.Windows.Input;
using Jaldazo.Utils.Base.Services;

namespace Jaldazo.XamarinApp.ViewModels
{
    public partial class RateProductPageModel : BasePageModel
    {
		/// <summary>
		/// Built together with this page model and handed the shared static LanguageService from
		/// BasePageModel.
		/// </summary>
		public CreateRatingViewModel VM { get; } = new CreateRatingViewModel(BasePageModel.LanguageService);

        public RateProductPageModel(IApiDataService api)
        {
			_api = api;

			RateProductCommand = new AsyncCommand(ExecuteRateProduct);

			HeaderTitle = BasePageModel.LanguageService.Translations["RateProductModel_Title"];
		}

        public override void Init(object initData)
        {
            // Expects the ProductRatingsPageModel instance as init data. Anything else leaves VM
            // without product details.
            var vm = initData as ProductRatingsPageModel;
            if (vm != null)
            {
                VM.Manufacturer = vm.Manufacturer;
                VM.ImageUrl = vm.ImageUrl;
                VM.ArticleDescription = vm.ArtString;
				VM.ArticleId = vm.ArticleId;
            }
            base.Init(initData);
        }



		private readonly IApiDataService _api;

		public ICommand RateProductCommand { get; }
	}
}
