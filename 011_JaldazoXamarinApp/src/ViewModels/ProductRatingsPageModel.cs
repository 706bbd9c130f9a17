/*
 * Shows a product's ratings by copying a RatingsViewModel given to Init into bindable properties.
 * It also exposes a command that opens the rating form for a signed-in user, or login otherwise.
 * RateProductPageModel reads Manufacturer, ImageUrl, ArtString and ArticleId straight from this
 * instance when it is opened.
 */
using System.Collections.Generic;
using System.Linq;
using Jaldazo.Shop.ViewModels;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Utils;
using Jaldazo.XamarinApp.Enums;
using FreshMvvm;
using Xamarin.Forms;
using System.Windows.Input;
using Jaldazo.Utils.Base.Services;

namespace Jaldazo.XamarinApp.ViewModels
{
    public class ProductRatingsPageModel : BasePageModel
    {
		
		private readonly IApplicationContext _context;
        public ProductRatingsPageModel(IApplicationContext context, ILanguageService languageService)
        {
			LanguageService = languageService;
			_context = context;
            // The target is chosen once, from CurrentUser at construction. A user who signs in
            // while this page model exists still gets the login command. The login navigation
            // carries MenuPageReturnTo.MyProducts as its data.
            CreateRatingClickedCommand = _context.CurrentUser != null
			? CommandFactory.CreateNavigationCommand<RateProductPageModel>(this, animate: true)
			: CommandFactory.CreateNavigationCommand<LoginAndRegisterPageModel>(this, animate: true, data: MenuPageReturnTo.MyProducts);

            HeaderTitle = LanguageService.Translations["ProductRatingsModel_Title"];
        }

		public ILanguageService LanguageService { get; }

		/// <summary>
		/// Sets nothing, so LanguageService, the header and CreateRatingClickedCommand stay unset.
		/// </summary>
		public ProductRatingsPageModel()
        { }


        private List<RatingViewModel> _ratingList = new List<RatingViewModel>();
        public List<RatingViewModel> RatingList
        {
            get { return _ratingList; }
            set { SetProperty(ref _ratingList, value); }
        }
		
        private string _ratingCount;
        public string RatingCount
        {
            get { return _ratingCount; }
            set { SetProperty(ref _ratingCount, value); }
        }


		/// <summary>
		/// Computed on every read from the translated template and the current RatingCount text.
		/// </summary>
		public string RatingCountString
		{
			get { return string.Format(LanguageService.Translations["ProductRatings_Amount"], RatingCount); }
		}

		private string _articleString;
        public string ArtString
        {
            get { return _articleString; }
            set { SetProperty(ref _articleString, value); }
        }


        private string _manufacturer;
        public string Manufacturer
        {
            get { return _manufacturer; }
            set { SetProperty(ref _manufacturer, value); }
        }


        private string _imageUrl;
        public string ImageUrl
        {
            get { return _imageUrl; }
            set { SetProperty(ref _imageUrl, value); }
        }


		private int _articleId;
		public int ArticleId
		{
			get { return _articleId; }
			set { SetProperty(ref _articleId, value); }
		}

		
        private decimal _averageRating;
        public decimal AverageRating
        {
            get { return _averageRating; }
            set { SetProperty(ref _averageRating, value); }
        }


        /// <summary>
        /// Only a RatingsViewModel fills the properties, and any other data leaves the defaults.
        /// Ratings are copied into a new list, and the numeric count is kept as a string for the
        /// template.
        /// </summary>
        public override void Init(object initData)
        {
            base.Init(initData);

            // check if the init data is the correct ViewModel
            var ratingsVM = initData as RatingsViewModel;
            if (ratingsVM != null)
            {
                RatingList = ratingsVM.Ratings.ToList();
                RatingCount = ratingsVM.RatingCount.ToString();
                AverageRating = ratingsVM.AverageRating;
                ArtString = ratingsVM.ArticleDescription;
                Manufacturer = ratingsVM.Manufacturer;
                ImageUrl = ratingsVM.ImageUrl;
				ArticleId = ratingsVM.ArticleId;
            }
        }

        public ICommand CreateRatingClickedCommand { get; }
    }
}
