// Stands in for the shop's web API: turns the in-memory shop into the app's own view models and DTOs (009).
using System;
using System.Collections.Generic;
using System.Linq;
using Jaldazo.BL.DataAccess.Domain;
using Jaldazo.Shop.Api;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Shop.ViewModels.Api;
using Jaldazo.Shop.ViewModels.Ui;
using Jaldazo.Shop.ViewModels.ViewModels.Products;
using Jaldazo.Utils.Search;

namespace Jaldazo.Stubs.ShopApi
{
    public static partial class Views
    {
        /// <summary>A 1x1 PNG for every catalogue image (cdn.shop.example/Img/...).</summary>
        public static readonly byte[] Png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8BQDwAEhQGAhKmMIQAAAABJRU5ErkJggg==");

        static T Parse<T>(string name) where T : struct => Enum.TryParse<T>(name, true, out var v) ? v : default;

        // ---------------- catalogue ----------------

        public static ProductViewModel Product(Shop shop, SeedProduct p)
        {
            var v = Shop.Cheapest(p);
            var brand = shop.Brand(p.BrandId);
            var category = shop.Category(p.CategoryIds.FirstOrDefault());
            return new ProductViewModel
            {
                Id = p.Id,
                ArticleId = p.Id,
                Text = p.Name,
                Description = p.Name,
                DescriptionByManufacturer = p.Name,
                AdditionalDescription = p.Variations.Count == 1 ? v.Name : null,
                DetailedDescription = p.Text,
                Manufacturer = brand?.Name,
                ManufacturerId = p.BrandId,
                BrandImage = shop.Image(brand?.Image),
                Line = p.Line,
                LineId = shop.LineId(p.Line),
                SecondCategory = category?.Name,
                SecondCategoryId = category?.Id ?? 0,
                ImageUrl = shop.Image(v.Images.FirstOrDefault()),
                MediumImageUrl = shop.Image(v.Images.FirstOrDefault()),
                MediumImages = p.Variations.SelectMany(x => x.Images.Select(i => (x.Id, i))).Select((x, i) =>
                    new ProductImageViewModel { ImageUrl = shop.Image(x.i), DisplayOrder = i, VariationId = x.Id }).ToArray(),
                DefaultVariationId = v.Id,
                DefaultVariation = Variation(shop, p, v),
                VariationsCount = p.Variations.Count,
                PlusVariationsText = p.Variations.Count > 1 ? "+" + (p.Variations.Count - 1) + " weitere" : null,
                ArticleRating = Average(p),
                ArticleRatingAmount = p.Ratings.Count,
                ArticleRatingAmountText = "(" + p.Ratings.Count + ")",
                IsNew = p.IsNew,
                IsSale = Shop.Discount(p) > 0,
                RenderStrikeThrough = v.OldPrice.HasValue ? "StrikeThrough" : null,
                ReferenceType = ReferenceTypeEnum.Product,
                SearchNavigation = new SearchNavigationViewModel { Query = p.Id.ToString(), SearchMode = SearchMode.ArticleIds, Limit = 1 }
            };
        }

        public static ProductVariationViewModel Variation(Shop shop, SeedProduct p, SeedVariation v) => new ProductVariationViewModel
        {
            Id = v.Id,
            // Sold out is 0, the one value the product page does not count as orderable.
            Availability = v.Stock > 0 ? Availability.Available : default,
            FormattedPrice = Shop.Money(v.Price),
            // The variation's size goes with its base price: the variation rows show no other name.
            FormattedPricePer100 = v.PricePer100 == null ? v.Name : v.Name + " | " + v.PricePer100,
            FormattedUvp = v.OldPrice.HasValue ? Shop.Money(v.OldPrice.Value) : null,
            ThirtyDaysLowestPrice = v.OldPrice.HasValue ? Shop.Money(v.Price) : null,
            RenderStrikeThrough = v.OldPrice.HasValue ? "StrikeThrough" : null,
            AvailabilityText = v.Stock > 0 ? shop.Text("Availability_InStock", "Sofort lieferbar") : shop.Text("Availability_SoldOut", "Ausverkauft"),
            AvailabilityColor = v.Stock > 0 ? null : "#C32F40"
        };

        public static ProductDetailsViewModel Details(Shop shop, SeedProduct p) => new ProductDetailsViewModel
        {
            Id = p.Id,
            DetailedText = p.Text,
            IngredientsText = p.Ingredients,
            ItemNumber = p.Id.ToString(),
            Url = "https://shop.example/p/" + p.Id,
            Variations = p.Variations.Select(v => Variation(shop, p, v)).ToList(),
            Incentive = shop.Data.Incentives.Where(i => i.BrandId == p.BrandId).Select(i => Incentive(shop, i)).FirstOrDefault(),
            Ratings = Ratings(shop, p),
            SuggestedManufacturerProducts = shop.Data.Products.Where(x => x.BrandId == p.BrandId && x.Id != p.Id).Take(6).Select(x => Product(shop, x)).ToList(),
            SuggestedLineProducts = shop.Data.Products.Where(x => x.Line == p.Line && x.Id != p.Id).Take(6).Select(x => Product(shop, x)).ToList(),
            SuggestedProducts = shop.Data.Products.Where(x => x.Id != p.Id && x.CategoryIds.Intersect(p.CategoryIds).Any()).OrderByDescending(x => x.Sold).Take(6).Select(x => Product(shop, x)).ToList(),
            ProductAttributesBoxViewModel = new ProductAttributesBoxViewModel
            {
                Text = p.Name,
                Attributes = new(p.Attributes.Select(a => new ProductAttributeViewModel { Name = a.Key, Text = a.Value }))
            }
        };

        static RatingsViewModel Ratings(Shop shop, SeedProduct p) => new RatingsViewModel
        {
            ArticleId = p.Id,
            ArticleDescription = p.Name,
            Manufacturer = shop.Brand(p.BrandId)?.Name,
            ImageUrl = shop.Image(Shop.Cheapest(p).Images.FirstOrDefault()),
            AverageRating = Average(p),
            RatingCount = p.Ratings.Count,
            Ratings = p.Ratings.Select(r => new RatingViewModel { Stars = r.Stars, Message = r.Text, Date = r.Date, DisplayString = r.Author + ", " + r.Date.ToString("dd.MM.yyyy") }).ToList()
        };

        /// <summary>The rating average as the app shows it, to one decimal (the best-rated sort keeps the raw mean).</summary>
        static decimal Average(SeedProduct p) => Math.Round((decimal)Shop.Stars(p), 1, MidpointRounding.AwayFromZero);

        public static int Stars(CreateRatingViewModel r) => r.SelectedStars;
        public static string RatingText(CreateRatingViewModel r) => r.Message;

        public static IncentiveViewModel Incentive(Shop shop, SeedIncentive i) => new IncentiveViewModel
        {
            Id = i.Id,
            Title = i.Title,
            Text = i.Text,
            ImageUrl = shop.Image(i.Image),
            ManufacturerImageUrl = shop.Image(shop.Brand(i.BrandId)?.Image),
            ReferenceType = ReferenceTypeEnum.Incentive,
            // Without a brand every product counts towards the minimum order.
            SearchNavigation = Nav(i.BrandId == 0 ? "bestselling" : "brand:" + i.BrandId, i.Title)
        };

        /// <summary>The search a link stands for: brand:ID, category:ID, product:ID, landing:ID, offers, new, bestselling, or plain text.</summary>
        public static SearchNavigationViewModel Nav(string link, string text)
        {
            // The query keeps the link: the app fills an empty query with the item's id.
            return new SearchNavigationViewModel { Query = link, HeaderBarText = text, SearchMode = SearchMode.Search };
        }

        static Dictionary<string, HashSet<string>> Selected(SearchNavigationViewModel nav)
        {
            var selected = new Dictionary<string, HashSet<string>>(StringComparer.OrdinalIgnoreCase);
            foreach (var g in nav.AttributeGroups ?? new List<SearchNavigationAttributeGroup>())
            {
                var values = (g.Attributes ?? new List<SearchNavigationFilterItem>()).Where(a => a.Selected).Select(a => a.Name).ToHashSet();
                if (values.Count > 0) selected[g.Name] = values;
            }
            return selected;
        }

        /// <summary>Runs the search a SearchNavigationViewModel describes and writes facets, counts and price range back into it.</summary>
        public static SearchResult Run(Shop shop, SearchNavigationViewModel nav)
        {
            ResolveAppLink(nav);
            var mode = nav.SearchMode.ToString();
            // The product page's brand and line links send the brand's or line's id in no mode.
            if (mode == "Default" && int.TryParse(nav.Query, out var id))
            {
                if (shop.Brand(id) != null) nav.Query = "brand:" + id;
                else if (shop.Line(id) is string line) { nav.Query = "line:" + id; nav.HeaderBarText ??= line; }
            }
            var query = nav.Query;
            if (query?.StartsWith("product:") == true) { mode = "ArticleIds"; query = query.Substring(8); }
            switch (query)
            {
                case "offers": mode = "Offers"; query = null; break;
                case "new": mode = "NewProducts"; query = null; break;
                // Best-selling is only the default: a sort the user picked stays.
                case "bestselling": if (nav.SortOrder == SortOrderType.None) nav.SortOrder = SortOrderType.BestSelling; query = null; break;
            }
            mode = mode switch
            {
                "Brand" => "Category",
                "WebsiteCategory" => "SecondCategory",
                "ArticleNumber" => "ArticleIds",
                "Sale" => "Offers",
                _ => mode
            };
            // The app never sets PriceFilterActive: a range moved off the defaults this server sent is a price filter, until "Reset all" (PriceFilterReset).
            var priceActive = !nav.PriceFilterReset && (nav.PriceFilterActive || nav.PriceMin != nav.PriceMinDef || nav.PriceMax != nav.PriceMaxDef);
            nav.PriceFilterReset = false;
            var r = shop.Search(mode, query, nav.CustomParameters, Selected(nav),
                priceActive ? nav.PriceMin : null, priceActive && nav.PriceMax > 0 ? nav.PriceMax : null,
                nav.SortOrder.ToString(), nav.Offset, nav.Limit);
            nav.TotalCount = r.Total;
            nav.PriceRangeMin = r.PriceRangeMin;
            nav.PriceRangeMax = r.PriceRangeMax;
            nav.InitialPriceMax = r.PriceRangeMax;
            if (!priceActive)
            {
                nav.PriceMin = nav.PriceMinDef = r.PriceRangeMin;
                nav.PriceMax = nav.PriceMaxDef = r.PriceRangeMax;
            }
            nav.AttributeGroups = r.Facets.Select(f => new SearchNavigationAttributeGroup
            {
                Name = f.Group,
                TranslatedName = f.Group,
                Attributes = f.Items.Select(i => new SearchNavigationFilterItem { Id = i.Id, Name = i.Name, Selected = i.Selected }).ToList()
            }).ToList();
            foreach (var g in nav.AttributeGroups.Where(g => g.AnySelected))
                nav.SetAttributeGroupFilterOrder(g.Name);
            return r;
        }

        public static ProductListViewModel ProductList(Shop shop, SearchNavigationViewModel nav, bool infoOnly)
        {
            var r = Run(shop, nav);
            return new ProductListViewModel
            {
                SearchNavigation = nav,
                HeaderBarText = nav.HeaderBarText,
                Products = infoOnly ? new List<ProductViewModel>() : r.Page.Select(p => Product(shop, p)).ToList()
            };
        }

        public static HeaderPageViewModel Header(Shop shop, SearchNavigationViewModel nav, bool withImage)
        {
            var r = Run(shop, nav);
            var brand = nav.Query?.StartsWith("brand:") == true ? shop.Brand(int.Parse(nav.Query.Substring(6))) : null;
            if (brand == null && nav.SearchMode.ToString() is "Brand" or "Category")
                brand = shop.Data.Brands.FirstOrDefault(b => b.Id.ToString() == nav.Query || string.Equals(b.Name, nav.Query, StringComparison.OrdinalIgnoreCase));
            var category = nav.Query?.StartsWith("category:") == true ? shop.Category(int.Parse(nav.Query.Substring(9)))
                : nav.SearchMode.ToString() == "SecondCategory" ? shop.Data.Categories.FirstOrDefault(c => c.Id.ToString() == nav.Query) : null;
            var image = shop.Image(brand?.Image ?? category?.Image);
            var page = new HeaderPageViewModel
            {
                SearchNavigation = nav,
                NoResults = r.Total == 0,
                HasFilter = true,
                HeaderText = nav.HeaderBarText ?? brand?.Name ?? category?.Name,
                HeaderImage = image,
                // Products two by two, an odd last one alone on the left, as the list pages pair them (they take any other row for a header row).
                Items = r.Page.Chunk(2).Select(g => (RowControlBaseViewModel)new TwoProductViewModel
                    { LeftProduct = Product(shop, g[0]), RightProduct = g.Length == 2 ? Product(shop, g[1]) : null }).ToList(),
                HeaderItems = brand?.Text == null ? new List<RowControlBaseViewModel>() : new List<RowControlBaseViewModel> { new MultiLineTextViewModel { Text = brand.Text } }
            };
            if (withImage && image != null)
                page.ContentHeaderImage = new ImageViewModel { ImageUrl = image, Height = 230 };
            return page;
        }

        public static SuggestionViewModel Suggestion(Shop shop, string text, string link)
        {
            var s = new SuggestionViewModel { Text = text, Description = text, CanStoreSuggestion = true, SearchNavigation = Nav(link, text) };
            if (link.StartsWith("brand:")) { s.ReferenceType = ReferenceTypeEnum.Brand; s.Id = int.Parse(link.Substring(6)); }
            else if (link.StartsWith("category:")) { s.ReferenceType = ReferenceTypeEnum.WebsiteCategory; s.Id = int.Parse(link.Substring(9)); }
            else if (link.StartsWith("product:")) { s.ReferenceType = ReferenceTypeEnum.Product; s.Id = int.Parse(link.Substring(8)); }
            return s;
        }

        /// <summary>App links: https://shop.example/p/ID (product), /b/ID (brand), /c/ID (category), /l/ID (landing page), /sale; other paths search their last segment.</summary>
        static void ResolveAppLink(SearchNavigationViewModel nav)
        {
            if (nav.AppLinkUri == null)
                return;
            var seg = nav.AppLinkUri.AbsolutePath.Trim('/').Split('/');
            var kind = seg.Length == 2 ? seg[0].ToLowerInvariant() switch { "p" => "product:", "b" => "brand:", "c" => "category:", "l" => "landing:", _ => null } : null;
            nav.Query = kind != null ? kind + seg[1] : seg[0].ToLowerInvariant() == "sale" ? "offers" : Uri.UnescapeDataString(seg.Last()).Replace('-', ' ');
            nav.SearchMode = SearchMode.Search;
            nav.AppLinkUri = null;
        }

        /// <summary>Routes a search to a product, a brand/category page, a landing page, the brand menu, incentives, contact or a result list.</summary>
        public static MultiModelWrapper SearchGeneral(Shop shop, SearchNavigationViewModel nav)
        {
            ResolveAppLink(nav);
            var q = (nav.Query ?? "").Trim();
            var lower = q.ToLowerInvariant();
            var menu = lower switch
            {
                "marken" or "brands" => ReferenceTypeEnum.Brand,
                "incentives" or "geschenke" => ReferenceTypeEnum.Incentive,
                "kontakt" or "contact" => ReferenceTypeEnum.AliasAccountPage,
                _ => (ReferenceTypeEnum?)null
            };
            if (menu.HasValue)
                return new MultiModelWrapper { Success = true, MenuItemViewModel = new MenuItemViewModel { ReferenceType = menu.Value, Text = q } };
            if (lower.StartsWith("landing:"))
            {
                var page = shop.Data.LandingPages.FirstOrDefault(l => l.Id.ToString() == q.Substring(8));
                return new MultiModelWrapper { Success = page != null, LandingPageViewModel = page == null ? null : Landing(shop, page) };
            }
            var brand = shop.Data.Brands.FirstOrDefault(b => string.Equals(b.Name, q, StringComparison.OrdinalIgnoreCase));
            if (brand != null)
                nav.Query = q = "brand:" + brand.Id;
            var mode = nav.SearchMode.ToString();
            if (q.StartsWith("brand:") || q.StartsWith("category:") || mode is "Brand" or "WebsiteCategory" or "Category" or "SecondCategory")
            {
                var header = Header(shop, nav, true);
                return new MultiModelWrapper { Success = !header.NoResults, HeaderPageViewModel = header };
            }
            var list = ProductList(shop, nav, false);
            if (q.StartsWith("product:") || mode is "ArticleNumber" or "ArticleIds" || (nav.TotalCount == 1 && list.Products.Count == 1 && shop.Score(shop.Product(list.Products[0].Id), q) >= 10))
                return new MultiModelWrapper { Success = list.Products.Count > 0, ProductViewModel = list.Products.FirstOrDefault() };
            return new MultiModelWrapper { Success = nav.TotalCount > 0, ProductListViewModel = list };
        }

        public static List<MenuItemViewModel> Menu(Shop shop)
        {
            MenuItemViewModel Cat(SeedCategory c) => new MenuItemViewModel
            {
                Id = c.Id,
                Text = c.Name,
                ReferenceType = ReferenceTypeEnum.WebsiteCategory,
                SearchNavigation = Nav("category:" + c.Id, c.Name),
                Children = shop.Data.Categories.Where(x => x.ParentId == c.Id).Select(Cat).ToList()
            };
            var menu = shop.Data.Categories.Where(c => c.ParentId == null).Select(Cat).ToList();
            menu.Add(new MenuItemViewModel
            {
                Id = 900, Text = "Marken", ReferenceType = ReferenceTypeEnum.Brand,
                Children = shop.Data.Brands.OrderBy(b => b.Name).Select(b => new MenuItemViewModel
                {
                    Id = b.Id, Text = b.Name, ReferenceType = ReferenceTypeEnum.Brand, SearchNavigation = Nav("brand:" + b.Id, b.Name)
                }).ToList()
            });
            menu.Add(new MenuItemViewModel { Id = 901, Text = "Sale", ReferenceType = ReferenceTypeEnum.ProductText, SearchNavigation = Nav("offers", "Sale") });
            // The tabbed menu: MainMenuPageModel opens it for item 27; its children 168 and 174 are the tabs (Damen, Herren).
            MenuItemViewModel Tab(int id, MenuItemViewModel category) { category.Id = id; return category; }
            menu.Add(new MenuItemViewModel
            {
                Id = 27, Text = "Düfte", ReferenceType = ReferenceTypeEnum.SubMenuViewModel,
                Children = new List<MenuItemViewModel> { Tab(168, Cat(shop.Category(1))), Tab(174, Cat(shop.Category(2))) }
            });
            menu.Add(new MenuItemViewModel { Id = 902, Text = "Geschenke", ReferenceType = ReferenceTypeEnum.IncentivesPageListViewModel });
            return menu;
        }

        public static ApiShopData ShopData(Shop shop, Req q)
        {
            var groups = shop.Data.PaymentGroups.Select(g => new PaymentMethodGroup(g.Name, g.Methods.Select(PaymentInfo(shop)).ToList())).ToList();
            var menu = Menu(shop);
            var brands = menu.First(m => m.Id == 900);
            brands.ReferenceType = ReferenceTypeEnum.BrandMenuViewModel;
            return new ApiShopData
            {
                Menu = menu,
                Texts = shop.Data.Texts,
                DeviceSettings = new ApiDeviceSettings(),
                ApiShopConfiguration = new ApiShopConfiguration
                {
                    LanguageId = q.LanguageId,
                    PaymentGroups = groups,
                    // The express entries (the cart's express buttons) are allowed but in no group: the checkout's list leaves them out.
                    AvailablePayments = shop.Data.PaymentGroups.SelectMany(g => g.Methods).Select(PaymentInfo(shop))
                        .Concat(shop.Data.ExpressPayments.Select(PaymentInfo(shop)).Select(p => { p.ShowInPaymentCloudControl = false; return p; })).ToList(),
                    AvailableShippingProviders = shop.Data.Shipping.Select(s => new ShippingProviderInfo { Id = s.Id, Name = s.Name, Image = shop.Image("Ship/" + s.Type + ".png") }).ToList(),
                    HotlinePhoneNumber = shop.Data.HotlinePhoneNumber,
                    FreeShippingFromText = string.Format("Gratis Versand ab {0}", Shop.Money(shop.Data.FreeShippingFrom)),
                    ReturnRights = shop.Data.ReturnDays + " Tage Rückgaberecht",
                    HermesUrl = "https://" + q.Ctx.Request.Host + "/StandIn/Hermes",
                    HermesCallbackUrl = "https://" + q.Ctx.Request.Host + "/StandIn/HermesCallback?"
                }
            };
        }

        static Func<SeedPayment, PaymentMethodInfo> PaymentInfo(Shop shop) => m => new PaymentMethodInfo
        {
            PaymentMethod = Parse<AvailablePayments>(Method(m.Method) ?? "NotDefined"),
            Name = m.Name,
            ImageUrl = shop.Image(m.Image),
            IsPaymentAllowed = true,
            ShowInPaymentCloudControl = true
        };

        public static LoginViewModel Login(User u) => new LoginViewModel { Success = true };

        public static ApiUser User(User u) => new ApiUser
        {
            Id = u.Id,
            Email = u.Email,
            Forename = u.Forename,
            Name = u.Name,
            Gender = Parse<Jaldazo.UtilsStd.Enums.Genera>(u.Gender),
            Newsletter = u.Newsletter ? 1 : 0
        };

        public static ResponseModelBase Ok(string message) => new ResponseModelBase { Success = true };

        public static UserSettingsViewModel Settings(User u, int languageId) => new UserSettingsViewModel
        {
            LanguageID = u.LanguageId ?? languageId,
            FreeSamplesSetting = u.FreeSamples ? FreeSamplesSetting.PresentOnEveryOrder : FreeSamplesSetting.PresentOnceAfterRemoval,
            Newsletters = new(new[] { new CheckboxUserSettingViewModel { Title = "Newsletter", IsChecked = u.Newsletter } }),
            PushNotifications = new(PushTopics.Select(t => new CheckboxUserSettingViewModel { Title = t, IsChecked = u.PushTopics.Contains(t) }))
        };

        static readonly string[] PushTopics = { "Angebote", "Bestellstatus" };

        public static void ApplySettings(User u, UserSettingsViewModel s)
        {
            if (s == null) return;
            if (s.LanguageID.HasValue) u.LanguageId = s.LanguageID;
            if (s.FreeSamplesSetting.HasValue) u.FreeSamples = s.FreeSamplesSetting == FreeSamplesSetting.PresentOnEveryOrder;
            if (s.Newsletters != null) u.Newsletter = s.Newsletters.Any(n => n.IsChecked);
            if (s.PushNotifications != null)
                u.PushTopics = s.PushNotifications.Where(n => n.IsChecked).Select(n => n.Title).ToList();
        }

        public static AssetsInfoViewModel Assets(Shop shop, User u)
        {
            // The wallet's credit comes from gift cards: it counts with them.
            var cards = shop.CartOf("u:" + u.Id).GiftCards.Sum(c => shop.GiftCardBalance.GetValueOrDefault(c)) + u.Credit;
            return new AssetsInfoViewModel
            {
                CouponCardBalance = Shop.Money(cards),
                CouponAccountBalance = Shop.Money(0),
                TotalAssets = Shop.Money(cards),
                UserAssets = Shop.Money(0)
            };
        }

        public static WishlistViewModel Wishlist(Shop shop, List<int> wishlist)
        {
            var products = wishlist.Where(id => shop.ByVariation.ContainsKey(id.ToString())).Select(id =>
            {
                var p = shop.ByVariation[id.ToString()];
                var vm = Product(shop, p);
                vm.DefaultVariationId = id;
                vm.DefaultVariation = Variation(shop, p, shop.Variation(id));
                return vm;
            }).ToList();
            // Below the list: more of the wished brands, and the sale.
            var buttons = products.Select(p => p.ManufacturerId).Distinct().Select(shop.Brand).Where(b => b != null)
                .Select(b => new NavigationBase { Id = b.Id, Text = b.Name, ReferenceType = ReferenceTypeEnum.Brand, SearchNavigation = Nav("brand:" + b.Id, b.Name) })
                .Append(new NavigationBase { Text = "Sale", ReferenceType = ReferenceTypeEnum.ProductText, SearchNavigation = Nav("offers", "Sale") }).ToList();
            return new WishlistViewModel { Products = products, ButtonVM = new ButtonListViewModel { Buttons = buttons } };
        }
    }
}
