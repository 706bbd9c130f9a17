/*
 * Drives the product detail screen. It loads a product either from a passed product view model or
 * by looking up an article id, then fetches the product's details in the background and derives
 * the variation list, the selected variation and image, and the suggestion carousels from them.
 * Commands exposed to the page open text, ratings, image, brand, line and variation screens, share
 * the product link, add the selected variation to the current order, and toggle it on the
 * wishlist. Product must be set before ProductDetails, because the details setter reads the
 * product's manufacturer and category to build its carousels. Wishlist and order state live in the
 * shared application context, and a wishlist-changed message refreshes the wishlist icon.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

using FreshMvvm;
using FluentValidation;
using Jaldazo.Shop.ViewModels;
using System.Collections.ObjectModel;
using Xamarin.Essentials;
using System.Threading;
using Jaldazo.Shop.ViewModels.ViewModels.Products;
using Xamarin.Forms;
using Jaldazo.XamarinApp.Services;
using Rg.Plugins.Popup.Contracts;
using Jaldazo.XamarinApp.Utils;
using Jaldazo.XamarinApp.Extensions;

using Jaldazo.Utils.Base.Services;
using Jaldazo.Utils.Search;
using Jaldazo.XamarinApp.Enums;
using Jaldazo.XamarinApp.Core;

namespace Jaldazo.XamarinApp.ViewModels
{
    /// <summary>
    /// Page model that owns one product, its loaded details and the user's variation choice, and
    /// turns them into bindable properties and commands.
    /// </summary>
    public class ProductDetailPageModel : BasePageModel
    {
        private readonly IApiDataService _dataService;
        private readonly IApplicationContext _context;
        private readonly ILanguageService _ls;

        private ProductViewModel _product;
        private ProductDetailsViewModel _productDetails;
        private ProductImageViewModel _selectedImage;
        /// <summary>
        /// Resolved from the container in the constructor rather than injected; used for tracking
        /// calls after share, add-to-basket, add-to-wishlist and item views.
        /// </summary>
        private readonly IArchitectureSpecific _architectureSpecific;
        /// <summary>
        /// Handler returned by the wishlist-changed subscription, kept for the lifetime of the page
        /// model.
        /// </summary>
        private Action<WishlistViewModel> _onWishlistChanged;

        public ProductDetailPageModel(IApiDataService dataService, ILanguageService ls, IApplicationContext applicationContext)
        {
            _dataService = dataService;
            _context = applicationContext;
            _ls = ls;

            _architectureSpecific = FreshIOC.Container.Resolve<IArchitectureSpecific>();

            // Tapping a suggested product opens another instance of this same page model.
            ProductTappedCommand = CommandFactory
                .CreateNavigationCommand<ProductDetailPageModel>(this, false, true);

            GoToBrandCommand = new AsyncCommand(GoToBrandAsync);
            GoToLineCommand = new AsyncCommand(GoToLineAsync);

            // Enabled only for a selected variation in an orderable availability state; the
            // SelectedVariation setter re-raises CanExecuteChanged so the button follows the
            // selection.
            AddVariationCommand = new AsyncCommand(ExecuteAddVariation, CanExecuteAddVariation);

            AddToWishlistCommand = new AsyncCommand(ExecuteAddToWishlist);

            ShareClickedCommand = new AsyncCommand(async () =>
            {
                // The guard repeats the can-execute check, because an AsyncCommand can still be
                // executed directly while details are missing.
                if (ProductDetails != null)
                {
                    await Share.RequestAsync(ProductDetails.Url);
                    // Tracking runs only after the share sheet call has returned.
                    await _architectureSpecific.TrackAdjustEvent(AdjustEventType.Share);
                }
            }, () =>
            {
                return ProductDetails != null;
            });

            ProductDetailsTextClicked = new AsyncCommand(async () =>
            {
                var textItemCaption = _ls.GetTranslation("ProductDetailPageModel_ArtikelNumber");
                // Builds HTML for the text page: the detailed text, two line breaks, the
                // translated caption in bold, a break, then the item number, for example
                // "...<br><br><b>Caption</b><br>12345".
                var detailedText = ProductDetails.DetailedText + "<br><br><b>" + textItemCaption + "</b><br>" + ProductDetails.ItemNumber;
                var textInfo = new TextInfoViewModel { HeaderText = Product.Manufacturer + " " + Product.Line, Heading = _ls.GetTranslation("ProductDetail_Details"), Text = detailedText };
                await CoreMethods.PushPageModel<TextInfoPageModel>(textInfo, true, false);
            }, () =>
            {
                return ProductDetails != null;
            });

            IngredientsTextClicked = new AsyncCommand(async () =>
            {
                var textInfo = new TextInfoViewModel { HeaderText = Product.Manufacturer + " " + Product.Line, Heading = ls.GetTranslation("ProductDetail_Ingredients"), Text = ProductDetails.IngredientsText };
                await CoreMethods.PushPageModel<TextInfoPageModel>(textInfo, true, true);
            }, () =>
            {
                return ProductDetails != null;
            });

            RatingsClicked = new AsyncCommand(async () =>
            {
                // vm is the same object as ProductDetails.Ratings, so the assignments below fill
                // in product data on the loaded details and on the object handed to the ratings
                // page.
                var vm = ProductDetails.Ratings;
                vm.AverageRating = Product.ArticleRating;
                ProductDetails.Ratings.ArticleDescription = Product.Line + " " + Product.Description;
                ProductDetails.Ratings.Manufacturer = Product.Manufacturer;
                ProductDetails.Ratings.ImageUrl = Product.ImageUrl;
                ProductDetails.Ratings.ArticleId = Product.ArticleId;
                await CoreMethods.PushPageModel<ProductRatingsPageModel>(vm, true, true);
            }, () =>
            {
                return ProductDetails != null;
            });

            ServiceRequestTappedCommand = CommandFactory.CreateNavigationCommand<ServiceRequestPageModel>(this, true, true);

            ShowMoreVariationsTappedCommand = new AsyncCommand(ExecuteShowMoreVariationsTapped, () =>
            {
                return ProductDetails != null;
            });

            ShowImagesScreenCommand = new AsyncCommand<ProductImageViewModel>(async (ProductImageViewModel image) =>
            {
                // Passes a tuple of this page model, all medium images and the tapped image, so
                // the image screen can start at the tapped picture.
                await CoreMethods.PushPageModel<PDPImagesPageModel>((this, Product.MediumImages, image), true, true);
            });

            _onWishlistChanged = JaldazoMessaging.SubscribeToWishlistChanged(this, OnWishlistChanged);
        }

        public bool IsArticleOnWishlist
        {
            get
            {
                // Every link in the chain is null-checked, so a missing context, wishlist or
                // product yields false. Matching is by ArticleId, so any variation of this product
                // on the wishlist counts.
                if (_context != null &&
                    _context.CurrentWishlist != null &&
                    _context.CurrentWishlist.Products != null &&
                    this.Product != null &&
                    _context.CurrentWishlist.Products.Any(x => x.ArticleId == this.Product.ArticleId))
                    return true;
                return false;
            }
        }

        public string WishlistIcon
        {
            get
            {
                // The returned strings are icon resource names chosen by the wishlist state.
                if (IsArticleOnWishlist)
                    return "wishlist_active";
                return "wishlist";
            }
        }

        public ProductViewModel Product
        {
            get => _product;
            set
            {
                // Images, HasMultiVariations and MoreVariationsText are computed from Product, so
                // their change notifications are raised here as well.
                SetProperty(ref _product, value);
                RaisePropertyChanged(nameof(Images));
                RaisePropertyChanged(nameof(HasMultiVariations));
                RaisePropertyChanged(nameof(MoreVariationsText));
                RaisePropertyChanged(nameof(Product.MediumImages));
            }
        }

        public ProductDetailsViewModel ProductDetails
        {
            get => _productDetails;
            set
            {
                // Share, details text, ingredients, ratings and more-variations all check
                // ProductDetails in their can-execute delegates, so each is re-evaluated once
                // details arrive.
                SetProperty(ref _productDetails, value);
                RaisePropertyChanged(nameof(ProductDetails.ProductAttributesBoxViewModel));
                (ShareClickedCommand as AsyncCommand)?.RaiseCanExecuteChanged();
                (ProductDetailsTextClicked as AsyncCommand)?.RaiseCanExecuteChanged();
                (IngredientsTextClicked as AsyncCommand)?.RaiseCanExecuteChanged();
                (RatingsClicked as AsyncCommand)?.RaiseCanExecuteChanged();
                (ShowMoreVariationsTappedCommand as AsyncCommand)?.RaiseCanExecuteChanged();

                // Precondition: _product must already be set, since its Manufacturer and
                // ManufacturerId are read here without a null check.
                var catMoreOf = string.Format(_ls.GetTranslation("ProductDetailPageModel_MoreOf"), _product.Manufacturer);
                // With null details the null-conditional passes a null product source to the
                // carousel; it is still built, with the manufacturer heading and id.
                ManufacturerBox = new ProductCarouselViewModel(_productDetails?.SuggestedManufacturerProducts, 6, 3)
                {
                    ReferenceType = ReferenceTypeEnum.Manufacturer,
                    Text = catMoreOf,
                    Id = _product.ManufacturerId
                };
#pragma warning disable
                // ManufacturerBox, LineBox and SuggestedProducts are auto-properties without
                // notification, so each is announced by hand after it is replaced.
                base.RaisePropertyChanged(nameof(ManufacturerBox));

                var lineMoreOf = string.Format(_ls.GetTranslation("ProductDetailPageModel_MoreOf"), _product.SecondCategory);
                // Same construction as the manufacturer box, keyed to the product's second
                // category.
                LineBox = new ProductCarouselViewModel(_productDetails?.SuggestedLineProducts, 6, 3)
                {
                    Id = _product.SecondCategoryId,
                    ReferenceType = ReferenceTypeEnum.SecondCategory,
                    Text = lineMoreOf
                };
                base.RaisePropertyChanged(nameof(LineBox));

                // When details are null the chain yields null and an empty list is used. When
                // details exist, SuggestedLineProducts must not be null, because ToList is called
                // on it directly.
                SuggestedProducts = new ProductSliderViewModel()
                {
                    Text = App.LanguageService.Translations["ProductDetailModel_SuggestedProducts"],
                    Items = new ObservableCollection<ProductViewModel>(_productDetails?.SuggestedLineProducts.ToList() ?? new List<ProductViewModel>()),
                    ShowItemBadge = false,
                    IsAlternate = true,
                    ShowItemPrice = false,
                    ShowItemText = true
                };

                base.RaisePropertyChanged(nameof(SuggestedProducts));
            }
        }

        public ProductCarouselViewModel ManufacturerBox { get; set; }

        public ProductCarouselViewModel LineBox { get; set; }

        public ProductSliderViewModel SuggestedProducts { get; set; }

        private ObservableCollection<ProductVariationViewModel> _variations;

        public ObservableCollection<ProductVariationViewModel> Variations
        {
            get => _variations;
            set
            {
                SetProperty(ref _variations, value);
            }
        }

        private ProductVariationViewModel _selectedVariation;

        public ProductVariationViewModel SelectedVariation
        {
            get => _selectedVariation;
            set
            {
                // Choosing a variation also moves the image view to the first medium image tagged
                // with that variation's id. If no image matches, the previous image stays
                // selected.
                SetProperty(ref _selectedVariation, value);

                var images = Product?.MediumImages;
                if (_selectedVariation != null && images != null)
                {
                    var image = images.FirstOrDefault(x => x.VariationId == _selectedVariation.Id);

                    if (image != null)
                        SelectedImage = image;
                }

                AddVariationCommand.RaiseCanExecuteChanged();
            }
        }

        public ProductImageViewModel SelectedImage
        {
            get => _selectedImage;
            set
            {
                SetProperty(ref _selectedImage, value);
            }
        }

        public ProductVariationViewModel DefaultVariation => Product?.DefaultVariation;

        /// <summary>
        /// With VariationsCount 4 the text is formatted with 3, counting the variations beyond the
        /// shown one; with 1 or fewer, or no product, it is null.
        /// </summary>
        public string MoreVariationsText => Product != null && Product.VariationsCount > 1 ?
            string.Format(App.LanguageService.Translations["ProductDetailModel_MoreVariationsText"], Product.VariationsCount - 1) : null;

        public bool HasMultiVariations => Product != null && Product.VariationsCount > 1;

        /// <summary>
        /// The product's images for the carousel; none while no product is set.
        /// </summary>
        public ProductImageViewModel[] Images => Product?.MediumImages;

        /// <summary>
        /// Requires a signed-in user, then reads CurrentOrder, which is expected to be present
        /// whenever CurrentUser is.
        /// </summary>
        public bool IsPremium => _context.CurrentUser != null && _context.CurrentOrder.ContainsPremiumSubscription;

        public override void Init(object initData)
        {
            base.Init(initData);

            // The loader reports true on success and false on cancellation or error, as
            // LoadProductDetails returns.
            SetupReliablePageLoad(async () =>
            {
                return await LoadProductDetails(initData);
            });
        }

        private async Task<bool> LoadProductDetails(object initData)
        {
            // Accepts a ready product view model or an int article id. For any other input,
            // Product keeps its earlier value.
            if (initData is ProductViewModel)
            {
                Product = initData as ProductViewModel;
                _architectureSpecific.TrackSolretecItemView(Product.ArticleId.ToString());
            }
            else if (initData is int)
            {
                // The id is sent as a search query in article-id mode, limited to one result.
                var searchVm = new SearchNavigationViewModel { Query = ((int)initData).ToString(), SearchMode = SearchMode.ArticleIds, Limit = 1 };
                var products = await _dataService.GetProducts(searchVm, CancellationToken.None);

                // If nothing is found, Product is left unchanged. On a first load it stays null,
                // and the ArticleId read in the details request then throws, which the general
                // catch reports as a page error.
                if (products != null && products.Products.Any())
                {
                    var newProduct = products.Products[0];
                    Product = newProduct;
                    _architectureSpecific.TrackSolretecItemView(Product.ArticleId.ToString());
                }
            }

            // Header and default variation are set from the basic product first, so they show
            // before the slower details request finishes.
            HeaderImage = Product?.BrandImage;
            SelectedVariation = DefaultVariation;

            try
            {
                // Runs the delayed request off the UI thread. The token is cancelled when the page
                // disappears, which surfaces as OperationCanceledException and returns false
                // without a page error.
                ProductDetails = await Task.Run(async () =>
                {
                    await Task.Delay(250); // Add small delay for animations to be played

                    return await _dataService.GetProductDetails(Product.ArticleId, CancellationWhenPageDisappears);
                });

                // Without details or variations the list becomes empty rather than null.
                Variations = new ObservableCollection<ProductVariationViewModel>(ProductDetails?.Variations ?? new List<ProductVariationViewModel>());
                // Re-selects by id so SelectedVariation points at the instance inside the new
                // list. If the id is absent it becomes null, which disables the add command.
                if (SelectedVariation != null)
                    SelectedVariation = Variations?.FirstOrDefault(x => x.Id == SelectedVariation.Id);

                // Failures while broadcasting the viewed product are swallowed, so they never fail
                // an otherwise successful load.
                try
                {
                    JaldazoMessaging.SendViewProduct(Product);
                }
                catch { }

                return true;
            }
            catch (OperationCanceledException)
            {
                return false;
            }
            catch (Exception exc)
            {
                await SetPageError(exc);
                return false;
            }
        }

        /// <summary>
        /// Only the icon is raised. It re-reads IsArticleOnWishlist, which checks the context's
        /// current wishlist.
        /// </summary>
        private void OnWishlistChanged(WishlistViewModel newWishlist)
        {
            RaisePropertyChanged(nameof(WishlistIcon));
        }

        


        #region Add Variation to Cart Command

        public AsyncCommand AddVariationCommand { get; protected set; }

        /// <summary>
        /// Sends the current order and the selected variation id with quantity 1. The returned
        /// order replaces the context's order only after the request and tracking succeed; on
        /// failure the order is left as it was and the error goes to the page.
        /// </summary>
        private async Task<VoidType> ExecuteAddVariation()
        {
            try
            {
                var previousOrder = _context.CurrentOrder;

                var result = await _context.DataService.OrderAddVariation(previousOrder, SelectedVariation.Id, 1, false, false, null, "");
                await _architectureSpecific.TrackAdjustEvent(AdjustEventType.AddToBasket);
  
                Vibration.Vibrate();
                _context.SetCurrentOrder(result);
            }
            catch (Exception exc)
            {
                SetPageError(exc);
            }

            return VoidType.Instance;
        }

        /// <summary>
        /// Four availability states count as orderable; any other state, or no selection, disables
        /// the command.
        /// </summary>
        private bool CanExecuteAddVariation()
        {
            return SelectedVariation != null && (
                    SelectedVariation.Availability == Availability.Available ||
                    SelectedVariation.Availability == Availability.AvailableAdvancedOrder ||
                    SelectedVariation.Availability == Availability.CentralOrder ||
                    SelectedVariation.Availability == Availability.SpareWarehouse);
        }

        #endregion

        public ICommand ProductDetailsTextClicked { get; protected set; }

        public ICommand ShareClickedCommand { get; protected set; }

        public ICommand AddToWishlistCommand { get; protected set; }

        /// <summary>
        /// Opens the product list for the manufacturer, using the brand image as the list header.
        /// </summary>
        async Task GoToBrandAsync()
        {
            var navigationItem = new NavigationBase
            {
                ReferenceType = ReferenceTypeEnum.Manufacturer,
                Id = _product.ManufacturerId,
                ContentHeaderImage = new ImageViewModel
                {
                    ImageUrl = _product.BrandImage
                }
            };

            await CoreMethods.PushPageModel<ProductListHeaderPageModel>(navigationItem, false, false);
        }

        /// <summary>
        /// Opens the product list for the product's line id, titled with the line name.
        /// </summary>
        async Task GoToLineAsync()
        {
            var navigationItem = new NavigationBase
            {
                ReferenceType = ReferenceTypeEnum.Manufacturer,
                Id = _product.LineId,
                Text = _product.Line                
            };

            await CoreMethods.PushPageModel<ProductListHeaderPageModel>(navigationItem, false, false);
        }

        /// <summary>
        /// Toggles the wishlist for the selected variation and replaces the context's wishlist with
        /// the one the service returns; that replacement is what later drives the icon.
        /// </summary>
        async Task<VoidType> ExecuteAddToWishlist()
        {
            // Without a selected variation there is no id to add or remove, so the command does
            // nothing.
            if (SelectedVariation == null) return VoidType.Instance;

            try
            {
                // The direction is decided by the article-level check, while the request itself
                // uses the variation id.
                if (IsArticleOnWishlist)
                {
                    var wishlist = await _dataService.RemoveFromWishlist(SelectedVariation.Id);

                    _context.SetCurrentWishlist(wishlist);
                    Vibration.Vibrate(TimeSpan.FromMilliseconds(150));
                }
                else
                {
                    // Tracking is sent only for additions, before the request, so it is recorded
                    // even when the request then fails.
                    await _architectureSpecific.TrackAdjustEvent(AdjustEventType.AddToWishlist);
                    var wishlist = await _dataService.AddToWishlist(SelectedVariation.Id);
                    _context.SetCurrentWishlist(wishlist);
                    Vibration.Vibrate(TimeSpan.FromMilliseconds(150));
                }
            }
            catch (Exception exc)
            {
                SetPageError(exc);
            }

            return VoidType.Instance;
        }

        public ICommand GoToBrandCommand { get; protected set; }

        public ICommand GoToLineCommand { get; protected set; }

        public ICommand ShowImagesScreenCommand { get; protected set; }

        public ICommand IngredientsTextClicked { get; protected set; }

        public ICommand RatingsClicked { get; protected set; }

        public ICommand ProductTappedCommand { get; protected set; }

        public ICommand TappedCommand { get; protected set; }

        public ICommand ServiceRequestTappedCommand { get; protected set; }

        public ICommand ShowMoreVariationsTappedCommand { get; protected set; }

        /// <summary>
        /// Details are required because the variation list is filled from them.
        /// </summary>
        async Task<VoidType> ExecuteShowMoreVariationsTapped()
        {
            if (ProductDetails == null) return VoidType.Instance;

            // With more than 3 variations, for example 5, a full selection page opens with a false
            // flag; with 3 or fewer, a popup opens with a true flag.
            if (Product.VariationsCount > 3)
                await CoreMethods.PushPageModel<VariationSelectionsPageModel>((this, Variations, false), true, true);
            else
                await CoreMethods.PushPopupPageModel<VariationSelectionsPopupPageModel>((this, Variations, true), true);

            return VoidType.Instance;
        }
    }
}
