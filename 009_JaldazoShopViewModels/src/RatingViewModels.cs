using System;
using System.Collections.Generic;
using Jaldazo.Utils.Base.Services;
using Newtonsoft.Json;

namespace Jaldazo.Shop.ViewModels
{
    /// <summary>
    /// A product's ratings with their count and average.
    /// </summary>
    public class RatingsViewModel : ViewModelBase
    {
        public int ArticleId { get; set; }
        public string ArticleDescription { get; set; }
        public string Manufacturer { get; set; }
        public string ImageUrl { get; set; }
        public int RatingCount { get; set; }
        public decimal AverageRating { get; set; }
        public List<RatingViewModel> Ratings { get; set; } = new List<RatingViewModel>();
    }

    /// <summary>
    /// One customer's rating: stars, headline (DisplayString) and text.
    /// </summary>
    public class RatingViewModel
    {
        public int Stars { get; set; }
        public DateTime Date { get; set; }
        public string DisplayString { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// A new rating of a product, as the user writes it; RemainingText tells how many characters
    /// the message may still have.
    /// </summary>
    public class CreateRatingViewModel : ViewModelBase
    {
        private readonly ILanguageService _languageService;
        private string _message;
        private string _selectedRating;

        public CreateRatingViewModel()
        {
        }

        public CreateRatingViewModel(ILanguageService languageService)
        {
            _languageService = languageService;
        }

        public int ArticleId { get; set; }
        public string ArticleDescription { get; set; }
        public string Manufacturer { get; set; }
        public string ImageUrl { get; set; }
        public int SelectedStars { get; set; }

        public string SelectedRating
        {
            get => _selectedRating;
            set => SetProperty(ref _selectedRating, value);
        }

        public int MaxLength { get; set; } = 1000;

        public string Message
        {
            get => _message;
            set
            {
                if (SetProperty(ref _message, value))
                    RaisePropertyChanged(nameof(RemainingText));
            }
        }

        /// <summary>
        /// The translation of CreateRatingViewModel_RemainingText with the count as {0}, e.g. 995
        /// after five characters of 1000.
        /// </summary>
        [JsonIgnore]
        public string RemainingText => string.Format(_languageService?.GetTranslation("CreateRatingViewModel_RemainingText") ?? "{0}",
            MaxLength - (Message?.Length ?? 0));
    }
}
