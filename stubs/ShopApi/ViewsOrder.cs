// Stands in for the shop's web API: CMS rows, cart/order, address and payment DTOs of the app (009) built from the in-memory shop.
using System;
using System.Collections.Generic;
using System.Linq;
using Jaldazo.BL.DataAccess.Domain;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Shop.ViewModels.Api;
using Jaldazo.Shop.ViewModels.Ui;

namespace Jaldazo.Stubs.ShopApi
{
    public static partial class Views
    {
        // ---------------- CMS rows ----------------

        public static List<RowControlBaseViewModel> Rows(Shop shop, IEnumerable<SeedRow> rows)
        {
            var list = rows.Select(r => Row(shop, r)).Where(r => r != null).ToList();
            for (var i = 0; i < list.Count; i++)
            {
                list[i].UniqueName = "row" + i;
                list[i].IsAlternate = i % 2 == 1;
            }
            return list;
        }

        public static RowControlBaseViewModel Row(Shop shop, SeedRow r)
        {
            var nav = r.Link == null ? null : Nav(r.Link, r.Text);
            var products = r.Products.Select(shop.Product).Where(p => p != null).Select(p => Product(shop, p)).ToList();
            RowControlBaseViewModel row = r.Type switch
            {
                "MediaTeaser" => new MediaTeaserViewModel { Text = r.Text, Text2 = r.Text2, ImageUrl = shop.Image(r.Image), HasMargin = true },
                "ProductSlider" => new ProductSliderViewModel { Text = r.Text, Items = new(products), ShowItemPrice = true, ShowItemText = true, ShowItemBadge = true },
                "TwoProduct" => new TwoProductViewModel { LeftProduct = products.ElementAtOrDefault(0), RightProduct = products.ElementAtOrDefault(1) },
                "ImageTextSlider" => new ImageTextSliderViewModel { Text = r.Text, ShowText = true, Items = SliderItems(shop, r.Items) },
                "MultiLineText" => new MultiLineTextViewModel { Text = r.Text },
                "Product" => products.FirstOrDefault(),
                _ => new MainMenuRowViewModel { Text = r.Text, ImageUrl = shop.Image(r.Image) }
            };
            if (row == null)
                return null;
            row.Text ??= r.Text;
            if (nav != null)
            {
                row.SearchNavigation = nav;
                row.ReferenceType = r.Link.StartsWith("brand:") ? ReferenceTypeEnum.Brand
                    : r.Link.StartsWith("category:") ? ReferenceTypeEnum.WebsiteCategory
                    : r.Link.StartsWith("landing:") ? ReferenceTypeEnum.LandingPage
                    : ReferenceTypeEnum.ProductText;
                if (r.Link.StartsWith("landing:")) row.Id = int.Parse(r.Link.Substring(8));
            }
            return row;
        }

        public static LandingPageViewModel Landing(Shop shop, SeedLanding page) => new LandingPageViewModel
        {
            HeaderText = page.HeaderText,
            HeaderImage = shop.Image(page.HeaderImage),
            HeaderItems = new List<RowControlBaseViewModel>(),
            Items = Rows(shop, page.Rows)
        };

        static List<NavigationImage> SliderItems(Shop shop, IEnumerable<SeedRow> items) =>
            items.Select(i => new NavigationImage { Text = i.Text, ImageUrl = shop.Image(i.Image), SearchNavigation = i.Link == null ? null : Nav(i.Link, i.Text) }).ToList();

        public static ImageTextSliderLargeViewModel Slider(Shop shop, IEnumerable<SeedRow> items) => new ImageTextSliderLargeViewModel
        {
            ShowText = true,
            Items = SliderItems(shop, items)
        };

        // ---------------- cart and order ----------------

        public static string Country(Req q)
        {
            var address = AddressOf(q.User, q.Cart.ShippingAddress ?? q.User?.DefaultShipping);
            if (address != null) return address.CountryCode.ToString().ToUpperInvariant();
            return new ApiShopConfiguration { LanguageId = q.LanguageId }.CountryToken.ToUpperInvariant();
        }

        /// <summary>The user's address by id, with its display texts filled in as address/all fills them (the checkout shows CompactFormat).</summary>
        public static AddressBaseViewModel AddressOf(User user, int? id) => user?.Addresses.FirstOrDefault(a => a.Id == id) is { } a ? Address(user, a) : null;

        /// <summary>The app keeps ApiOrder and posts it back: its payment method, shipping provider and address choice are taken over.
        /// Lines live on the server, unless the server has never seen this cart (after a restart the app's lines are taken).</summary>
        public static void Apply(Req q, ApiOrder posted)
        {
            var known = q.Shop.Carts.ContainsKey(q.CartKey);
            var cart = q.Cart;
            if (posted == null) return;
            if (!known && cart.Lines.Count == 0 && posted.OrderPositions != null)
                foreach (var p in posted.OrderPositions.OfType<OrderPositionViewModel>().Where(p => p.VariationId.HasValue && p.Amount > 0 && q.Shop.Variation(p.VariationId.Value) != null))
                    cart.Lines.Add(new CartLine { VariationId = p.VariationId.Value, Amount = p.Amount, GiftWrap = p.GiftWrapSelected });
            if (posted.PaymentMethod != AvailablePayments.NotDefined)
                cart.Payment = posted.PaymentMethod.ToString();
            if (posted.ShippingProvider.HasValue)
                cart.Shipping = posted.ShippingProvider.Value.ToString();
            if (posted.IdShippingUserAddress.HasValue && AddressOf(q.User, posted.IdShippingUserAddress) != null)
                cart.ShippingAddress = posted.IdShippingUserAddress;
        }

        public static T OrderResponse<T>(Req q, ApiOrder posted) where T : ApiOrderResponse, new()
        {
            Apply(q, posted);
            var shop = q.Shop;
            var cart = q.Cart;
            var user = q.User;
            if (user != null)
            {
                cart.ShippingAddress ??= user.DefaultShipping;
                cart.BillingAddress ??= user.DefaultBilling;
            }
            var country = Country(q);
            var t = shop.Compute(cart, user, country);
            var ship = shop.ShippingFor(cart, country);
            var order = new ApiOrder
            {
                OrderPositions = t.Lines.Select(l => (OrderPositionBaseModel)new OrderPositionViewModel
                {
                    Name = l.Product.Name + " " + l.Variation.Name, Amount = l.Line.Amount, ClearPriceTC = l.Variation.Price,
                    VariationId = l.Variation.Id, GiftWrapSelected = l.Line.GiftWrap
                }).ToList(),
                PositionsTotal = t.Positions,
                Shipping = t.Shipping,
                ShippingCosts = t.Shipping,
                Discount = t.Discount,
                CouponValue = t.Discount,
                UsedAssets = t.GiftCards,
                Total = t.Total,
                ToPay = t.ToPay,
                ClearPrice = t.Positions,
                SavingsToClearPrice = t.Savings,
                RemainingFreeShipping = t.RemainingFreeShipping,
                HasFreeIncentive = t.Incentives.Count > 0,
                IdUser = user?.Id ?? 0,
                PaymentMethod = cart.Payment == null ? AvailablePayments.NotDefined : Parse<AvailablePayments>(cart.Payment),
                ShippingProvider = ship == null ? null : Parse<ShippingProviderType>(ship.Type),
                IdShippingUserAddress = cart.ShippingAddress,
                PendingCouponCode = cart.Coupon ?? cart.PendingCoupon,
                IdLanguage = q.LanguageId,
                ContainsPremiumSubscription = false,
                ShippingAddress = AddressOf(user, cart.ShippingAddress),
                BillingAddress = AddressOf(user, cart.BillingAddress)
            };
            var vm = new ApiOrderViewModel
            {
                PossibleShippingProviders = shop.ShippingOptions(country).Select(ShippingProvider).ToList(),
                ShippingProvider = order.ShippingProvider,
                ShippingAddress = order.ShippingAddress,
                BillingAddress = order.BillingAddress
            };
            foreach (var l in t.Lines)
                vm.OrderPoOrderRows.Add(new ApiOrderPositionRowViewModel
                {
                    IdVariation = l.Variation.Id,
                    Manufacturer = shop.Brand(l.Product.BrandId)?.Name,
                    Line = l.Product.Line,
                    ArticleDescription = l.Product.Name,
                    VariationDescription = l.Variation.Name,
                    Size = l.Variation.Name,
                    ItemNumber = l.Variation.Id.ToString(),
                    PricePer100 = l.Variation.PricePer100,
                    Amount = l.Line.Amount,
                    GiftWrapAvailable = true,
                    GiftWrapSelected = l.Line.GiftWrap,
                    ProductImageUrl = shop.Image(l.Variation.Images.FirstOrDefault()),
                    VariationImageUrl = shop.Image(l.Variation.Images.FirstOrDefault()),
                    FormattedPrice = Shop.Money(l.Total),
                    FormattedSingePrice = Shop.Money(l.Variation.Price),
                    FormattedUvp = l.Variation.OldPrice.HasValue ? Shop.Money(l.Variation.OldPrice.Value) : null,
                    IsSoldOut = l.Variation.Stock < l.Line.Amount,
                    ProductVM = Product(shop, l.Product)
                });
            foreach (var inc in t.Incentives)
                vm.OrderPoOrderRows.Add(new ApiIncentiveRowViewModel { IncentiveId = inc.Id, Text = inc.GiftName, RightText = Shop.Money(0), LeftImageUrl = shop.Image(inc.Image) });
            if (t.Lines.Count > 0 && user?.FreeSamples == true && !cart.NoSamples)
                vm.OrderPoOrderRows.Add(new ApiSampleRowViewModel
                {
                    IsCheckboxVisible = true,
                    CenterText = shop.Text("Cart_FreeSamples", "Gratisproben passend zu deiner Bestellung"),
                    RightText = Shop.Money(0)
                });
            vm.OrderPoOrderRows.Add(new ApiCouponInputRowViewModel
            {
                HeaderText = shop.Text("Cart_Coupon", "Gutscheincode einlösen"),
                Code = cart.Coupon ?? cart.PendingCoupon,
                CodeSuccessfullyAdded = cart.Coupon != null ? true : cart.PendingCoupon != null ? false : null,
                Hint = t.CouponMessage == null ? null : new ApiHintRowViewModel(t.CouponMessage, null, t.CouponApplied ? HintType.Success : HintType.LightError)
            });
            if (t.Lines.Count > 0)
                vm.OrderPoOrderRows.Add(new ApiHintRowViewModel(t.RemainingFreeShipping > 0
                    ? string.Format(shop.Text("FreeShipping_Remaining", "Noch {0} bis zum Gratis-Versand."), Shop.Money(t.RemainingFreeShipping))
                    : shop.Text("FreeShipping_Reached", "Deine Bestellung wird kostenlos geliefert."), null, HintType.Default));
            foreach (var gc in t.GiftCardUse)
                vm.OrderPoOrderRows.Add(new ApiHintRowViewModel(string.Format(shop.Text("GiftCard_Used", "Geschenkkarte {0}: -{1}"), gc.Key, Shop.Money(gc.Value)), null, HintType.Success));
            Sums(shop, t, vm.OrderPoOrderRows);
            // The checkout shows the cart's rows but for the free-shipping hint.
            foreach (var row in vm.OrderPoOrderRows)
                row.ShowInCheckout = !(row is ApiHintRowViewModel h && h.HintType == HintType.Default);
            return new T { Success = true, ApiOrder = order, ViewModel = vm };
        }

        /// <summary>The totals rows of a cart or an order.</summary>
        static void Sums(Shop shop, Totals t, List<RowBaseViewModel> rows)
        {
            void Sum(string text, decimal value, bool always = false)
            {
                if (always || value != 0)
                    rows.Add(new DefaultRowViewModel { LeftText = text, RightText = Shop.Money(value) });
            }
            Sum(shop.Text("Cart_Positions", "Zwischensumme"), t.Positions, true);
            Sum(shop.Text("Cart_GiftWrap", "Geschenkverpackung"), t.GiftWrap);
            Sum(shop.Text("Cart_Discount", "Gutschein"), -t.Discount);
            Sum(shop.Text("Cart_Shipping", "Versand"), t.Shipping, t.Lines.Count > 0);
            Sum(shop.Text("Cart_GiftCards", "Geschenkkarten"), -t.GiftCards);
            Sum(shop.Text("Cart_ToPay", "Gesamtsumme"), t.ToPay, true);
        }

        public static ShippingProviderViewModel ShippingProvider(SeedShipping s) => new ShippingProviderViewModel
        {
            Id = s.Id,
            ShippingProviderType = Parse<ShippingProviderType>(s.Type),
            NameOnCheckout = s.Name + " (" + Shop.Money(s.Price) + ")",
            NameOnChoosePage = s.Name,
            IsExpress = s.IsExpress,
            CanCashOnDeliver = s.CanCashOnDeliver
        };

        // ---------------- orders of the user ----------------

        public static T OrderOverview<T>(Shop shop, Order o, string host) where T : OrdersOverviewViewModel, new()
        {
            var t = o.Totals;
            var vm = new T
            {
                IdOrder = o.Id,
                RunningNumber = o.Number,
                OrderDate = o.Date,
                IdUser = 0,
                ArticlesCount = t.Articles,
                PositionImageUrls = t.Lines.Select(l => shop.Image(l.Variation.Images.FirstOrDefault())).ToArray(),
                PositionsTotal = t.Positions,
                Discount = t.Discount,
                CouponValue = t.Discount,
                Shipping = t.Shipping,
                ShippingCosts = t.Shipping,
                UsedAssets = t.GiftCards,
                Total = t.Total,
                ToPay = t.ToPay,
                FormattedTotal = Shop.Money(t.Total),
                BillingAddress = o.BillingAddress,
                ShippingProviderType = o.Shipping == null ? null : Parse<ShippingProviderType>(o.Shipping),
                CanReturnWholeOrder = o.ReturnState == null && o.Date >= DateTime.Now.AddDays(-shop.Data.ReturnDays)
            };
            vm.ShippingAddress = o.ShippingAddress;
            vm.OrderStatuts = Parse<OrderState>(o.State);
            if (o.ReturnState != null) vm.ReturnState = Parse<ReturnState>(o.ReturnState);
            vm.OrderSent = o.Sent;
            vm.TrackingNumber = o.TrackingNumber;
            vm.TrackingLink = o.TrackingNumber == null ? null : host + "/StandIn/Tracking?number=" + o.TrackingNumber;
            return vm;
        }

        public static OrderDetailsViewModel OrderDetails(Shop shop, Order o, string host)
        {
            var vm = OrderOverview<OrderDetailsViewModel>(shop, o, host);
            foreach (var l in o.Totals.Lines)
                vm.OrderPoOrderRows.Add(new ApiOrderPositionRowViewModel
                {
                    IdVariation = l.Variation.Id, Manufacturer = shop.Brand(l.Product.BrandId)?.Name, Line = l.Product.Line,
                    ArticleDescription = l.Product.Name, VariationDescription = l.Variation.Name, Size = l.Variation.Name, Amount = l.Line.Amount,
                    ItemNumber = l.Variation.Id.ToString(), ProductImageUrl = shop.Image(l.Variation.Images.FirstOrDefault()),
                    FormattedPrice = Shop.Money(l.Total), FormattedSingePrice = Shop.Money(l.Variation.Price), ProductVM = Product(shop, l.Product)
                });
            Sums(shop, o.Totals, vm.OrderPoOrderRows);
            if (vm.CanReturnWholeOrder)
                vm.OrderPoOrderRows.Add(new RadioRowViewModel { LeftText = shop.Text("Order_Return", "Bestellung zurückschicken") });
            vm.ShippingInformationCardVM = new ShippingInformationCardViewModel
            {
                HeaderText = vm.StatusText ?? o.State,
                OrderedDate = o.Date.ToString("dd.MM.yyyy"),
                SentDate = o.Sent?.ToString("dd.MM.yyyy"),
                TrackingLink = vm.TrackingLink,
                ShowTrackingLink = vm.TrackingLink != null,
                ShippingAddress = o.ShippingAddress,
                IsPaidItemVisible = o.State != "Offen",
                IsCanceled = o.State.StartsWith("Abbruch"),
                ShippingInformationCardType = o.State switch { "Bezahlt" => ShippingInformationCardType.Paid, "Versendet" => ShippingInformationCardType.Sent, _ => ShippingInformationCardType.Ordered }
            };
            return vm;
        }

        public static ApiPlaceOrderResponse PlaceOrderResponse(Shop shop, Order o, PaySession sofort, string host)
        {
            var r = new ApiPlaceOrderResponse
            {
                TrustedShopsUrl = $"{host}/StandIn/TrustedShops?order={o.Number}",
                SovendusUrl = $"{host}/StandIn/Sovendus?order={o.Number}"
            };
            if (sofort != null)
                r.PlaceOrderPaymentData = new ApiSofortueberweisungSession
                {
                    Url = $"{host}/StandIn/Sofort/Pay?session={sofort.Id}",
                    SuccessLink = $"{host}/Order/SofortSuccess",
                    CancelLink = $"{host}/Order/SofortCancel"
                };
            return r;
        }

        // ---------------- addresses ----------------

        public static AddressBaseViewModel Address(User u, AddressBaseViewModel a)
        {
            a.IsDefaultShippingAddress = a.Id == u.DefaultShipping;
            a.IsDefaultBillingAddress = a.Id == u.DefaultBilling;
            // The views that show DefaultFormat (order details, address list) print the name above it; the checkout's CompactFormat stands alone.
            a.CompactFormat = Format(a, ", ", a.FullName);
            a.DefaultFormat = Format(a, "\n", null);
            return a;
        }

        static string Format(AddressBaseViewModel a, string sep, string name)
        {
            var street = a switch
            {
                DefaultAddressViewModel d => d.Street + " " + d.HouseNumber,
                PackingStationAddressViewModel p => "Packstation " + p.PackStationNumber + ", " + p.PostNumber,
                PostOfficeAddressViewModel p => "Postfiliale " + p.PostOfficeNumber + ", " + p.PostNumber,
                HermesAddressViewModel h => "PaketShop " + h.PaketShopNumber + ", " + h.Street,
                AustrianPackingStationAddressViewModel p => p.Title + ", " + p.Street + " " + p.HouseNumber,
                AustrianPostOfficeAddressViewModel p => p.Title + ", " + p.Street + " " + p.HouseNumber,
                PostNordServicePointAddressViewModel p => p.Title + ", " + p.Street + " " + p.HouseNumber,
                _ => null
            };
            return string.Join(sep, new[] { name, street, a.PostCode + " " + a.City, a.Country }.Where(s => !string.IsNullOrWhiteSpace(s)));
        }

        public static bool CanBill(AddressBaseViewModel a) => a is DefaultAddressViewModel;

        public static void CheckAddress(Shop shop, AddressBaseViewModel a)
        {
            void Need(string field, string value)
            {
                if (string.IsNullOrWhiteSpace(value))
                    throw ApiFailure.Field("Address." + field, shop.Text("Error_Required", "Bitte fülle dieses Feld aus."));
            }
            Need("Forename", a.Forename);
            Need("Name", a.Name);
            Need("PostCode", a.PostCode);
            Need("City", a.City);
            var country = a.CountryCode.ToString().ToUpperInvariant();
            var type = shop.Data.AddressTypes.FirstOrDefault(t => t.Type == a.Type.ToString());
            if (type != null && !type.Countries.Contains(country))
                throw ApiFailure.Field("Address.Country", shop.Text("Error_AddressCountry", "Diese Adressart gibt es in diesem Land nicht."));
            if ((country == "DE" && a.PostCode.Trim().Length != 5) || (country == "AT" && a.PostCode.Trim().Length != 4) || !a.PostCode.Trim().All(char.IsDigit))
                throw ApiFailure.Field("Address.PostCode", shop.Text("Error_PostCode", "Bitte gib eine gültige Postleitzahl ein."));
            switch (a)
            {
                case DefaultAddressViewModel d:
                    Need("Street", d.Street);
                    if (d.HouseNumberIsRequired) Need("HouseNumber", d.HouseNumber);
                    break;
                case PackingStationAddressViewModel p:
                    Need("PostNumber", p.PostNumber);
                    Need("PackStationNumber", p.PackStationNumber);
                    break;
                case HermesAddressViewModel h:
                    Need("PaketShopNumber", h.PaketShopNumber);
                    break;
                case PostOfficeAddressViewModel p:
                    Need("PostNumber", p.PostNumber);
                    Need("PostOfficeNumber", p.PostOfficeNumber);
                    break;
            }
        }

        public static List<AddressTypeViewModel> AddressTypes(Shop shop, string country, User user)
        {
            country = string.IsNullOrEmpty(country) ? "DE" : country.ToUpperInvariant();
            return shop.Data.AddressTypes.Where(t => t.Countries.Contains(country)).Select(t =>
            {
                var vm = new AddressTypeViewModel(user?.Addresses.Where(a => a.Type.ToString() == t.Type).Select(a => Address(user, a)) ?? Enumerable.Empty<AddressBaseViewModel>())
                {
                    AddressType = Parse<Jaldazo.Utils.Enums.AddressTypes>(t.Type),
                    Name = t.Name,
                    IsExpressAllowed = t.IsExpressAllowed,
                    IsGuest = user == null,
                    // The form takes the first country as the new address's: the shop's own.
                    Countries = t.Countries.OrderBy(c => c != country).Select(c => new ConfigData<string>(c.ToLowerInvariant(), c)).ToList()
                };
                return vm;
            }).ToList();
        }

        public static IEnumerable<SeedPickupPoint> Pickups(Shop shop, string kind, string text)
        {
            text = (text ?? "").Trim().ToLowerInvariant();
            return shop.Data.PickupPoints.Where(p => p.Kind == kind &&
                (text.Length == 0 || p.PostCode.StartsWith(text) || p.City.ToLowerInvariant().Contains(text) || p.Title.ToLowerInvariant().Contains(text)));
        }

        static T Pickup<T>(SeedPickupPoint p) where T : AddressBaseViewModel, new()
        {
            var a = new T { PostCode = p.PostCode, City = p.City, Country = p.Country, CountryCode = Parse<Jaldazo.Utils.Enums.CountryCode>(p.Country) };
            return a;
        }

        public static AustrianPackingStationAddressViewModel AtPackingStation(SeedPickupPoint p)
        {
            var a = Pickup<AustrianPackingStationAddressViewModel>(p);
            a.PackStationId = p.Id; a.PackStationNumber = p.Id; a.Title = p.Title; a.Street = p.Street; a.HouseNumber = p.HouseNumber; a.ReferenceString = p.Id;
            return a;
        }

        public static AustrianPostOfficeAddressViewModel AtPostOffice(SeedPickupPoint p)
        {
            var a = Pickup<AustrianPostOfficeAddressViewModel>(p);
            a.PostOfficeId = p.Id; a.PostOfficeNumber = p.Id; a.Title = p.Title; a.Street = p.Street; a.HouseNumber = p.HouseNumber; a.ReferenceString = p.Id;
            return a;
        }

        public static PostNordServicePointAddressViewModel PostNord(SeedPickupPoint p)
        {
            var a = Pickup<PostNordServicePointAddressViewModel>(p);
            a.ServicePointId = p.Id; a.Title = p.Title; a.Street = p.Street; a.HouseNumber = p.HouseNumber; a.OpeningHours = p.OpeningHours; a.Description = p.Title;
            return a;
        }

        // ---------------- payment stand-ins ----------------

        /// <summary>seed.json may list aliases ("Creditcard|Visa"): the first name the app's AvailablePayments knows is taken.</summary>
        public static string Method(string aliases) => aliases.Split('|')
            .Select(a => Enum.TryParse<AvailablePayments>(a, true, out var v) && Enum.IsDefined(typeof(AvailablePayments), v) ? v.ToString() : null)
            .FirstOrDefault(x => x != null);

        public static readonly string PayPalMethod = Method("Paypal|PayPal"), AmazonMethod = Method("AmazonPaymentMethodName|AmazonPay"),
            SofortMethod = Method("Sofort|Sofortueberweisung");

        /// <summary>The session id a payment data object proves (PayPal payment id, Telecash oid, Klarna token, Amazon checkout session).</summary>
        public static string PaymentProof(ApiPaymentData data) => data switch
        {
            ApiPayPalPaymentData p => p.PaymentId,
            ApiTeleCashPaymentData t => t.Oid,
            ApiKlarnaInvoicePaymentData k => k.AuthorizationToken?.StartsWith("KLARNA-") == true ? k.AuthorizationToken.Substring(7) : null,
            ApiAmazonPayPaymentData a => a.CheckoutSessionId,
            _ => null
        };

        public static ApiPaymentPayPalCreation PayPalCreation(PaySession s, string host) => new ApiPaymentPayPalCreation
        {
            PaymentId = s.Id,
            ApprovalUrl = $"{host}/StandIn/PayPal/Approve?paymentId={s.Id}",
            InternalSuccessUrl = $"{host}/Order/PayPalSuccess",
            InternalCancelUrl = $"{host}/Order/PayPalCancel"
        };

        public static ApiPaymentTeleCashConnectForm TeleCashForm(PaySession s, string host) => new ApiPaymentTeleCashConnectForm
        {
            PostUrl = $"{host}/StandIn/Telecash/Connect",
            HiddenFields = new Dictionary<string, string>
            {
                { "oid", s.Id }, { "chargetotal", s.Amount.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) },
                { "currency", "978" }, { "txntype", "sale" }, { "timezone", "Europe/Berlin" }
            },
            ResponseSuccessBridgeUrl = $"{host}/Order/TelecashSuccess",
            ResponseFailBridgeUrl = $"{host}/Order/TelecashFail"
        };

        /// <summary>Card checks the stand-in makes: Luhn number, 3-4 digit CVC, expiry not past.</summary>
        public static string CardError(string number, string cvm, string month, string year)
        {
            var digits = new string((number ?? "").Where(char.IsDigit).ToArray());
            var sum = 0;
            for (var i = 0; i < digits.Length; i++)
            {
                var d = digits[digits.Length - 1 - i] - '0';
                if (i % 2 == 1) { d *= 2; if (d > 9) d -= 9; }
                sum += d;
            }
            if (digits.Length < 12 || sum % 10 != 0) return "Die Kartennummer ist ungültig.";
            if ((cvm ?? "").Length is < 3 or > 4 || !cvm.All(char.IsDigit)) return "Die Prüfnummer ist ungültig.";
            if (!int.TryParse(month, out var m) || !int.TryParse(year, out var y) || m < 1 || m > 12) return "Das Ablaufdatum ist ungültig.";
            if (y < 100) y += 2000;
            if (new DateTime(y, m, 1).AddMonths(1) <= DateTime.Now) return "Die Karte ist abgelaufen.";
            return null;
        }

        public static ApiPaymentKlarnaPaymentsCreation KlarnaCreation(PaySession s, string host)
        {
            var authorize = $"{host}/StandIn/Klarna/Authorize?session={s.Id}";
            return new ApiPaymentKlarnaPaymentsCreation
            {
                // The provider's widget would authorize by script; the stand-in page forwards to its authorize page (script, meta refresh or the link).
                Html = $"<html><head><meta http-equiv=\"refresh\" content=\"0;url={authorize}\"><script>location.href='{authorize}';</script></head>" +
                       $"<body><a href=\"{authorize}\">Klarna Rechnung ({Shop.Money(s.Amount)})</a></body></html>",
                SuccessBridgeUrl = $"{host}/Order/KlarnaSuccess",
                ErrorBridgeUrl = $"{host}/Order/KlarnaError"
            };
        }

        public static ApiCreateAmazonPayCheckoutPaymentResponse AmazonCreation(PaySession s, string host) => new ApiCreateAmazonPayCheckoutPaymentResponse();

        public static ApiProcessAmazonPayOrderResponse AmazonProcess(PaySession s, string host) => new ApiProcessAmazonPayOrderResponse
        {
            Success = true,
            AmazonProcessingPageUrl = $"{host}/StandIn/AmazonPay/Process?session={s.Id}",
            SuccessBridgeUrl = $"{host}/Order/AmazonPaySuccess",
            ErrorBridgeUrl = $"{host}/Order/AmazonPayError"
        };
    }
}
