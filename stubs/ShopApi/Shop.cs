// Stands in for the shop's web API: the in-memory shop (catalogue search, users and tokens, carts, orders) over seed.json.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using Jaldazo.Shop.ViewModels;

namespace Jaldazo.Stubs.ShopApi
{
    public class User
    {
        public int Id;
        public string Email, Forename, Name, Gender;
        public byte[] Salt, Hash;
        public bool Newsletter, NewsletterConfirmed;
        public int? LanguageId;
        public bool FreeSamples = true;
        public List<string> PushTopics = new() { "Angebote", "Bestellstatus" };
        public List<AddressBaseViewModel> Addresses = new();
        public int? DefaultShipping, DefaultBilling;
        public List<Order> Orders = new();
        public HashSet<string> UsedCoupons = new(StringComparer.OrdinalIgnoreCase);
        public string ReferralCode;
        public string ResetCode;
        public DateTime ResetUntil;
        public List<string> Ratings = new();
        public decimal Credit;
    }

    public class CartLine
    {
        public int VariationId, Amount;
        public bool GiftWrap;
        public string Engraving;
    }

    public class Cart
    {
        public List<CartLine> Lines = new();
        public string Coupon, PendingCoupon;
        public List<string> GiftCards = new();
        public string Payment, Shipping;
        public int? ShippingAddress, BillingAddress;
        public string PaymentReference;
        public bool NoSamples; // "For this order only": no free samples in this cart's order
    }

    public class Order
    {
        public int Id, Number;
        public DateTime Date;
        public Totals Totals;
        public string Payment, Shipping, Coupon, ReturnState, TrackingNumber;
        public DateTime? Sent;
        public AddressBaseViewModel ShippingAddress, BillingAddress;
        public string State = "Offen";
        public int? ReturnReason;
    }

    /// <summary>What a cart costs: lines, coupon, incentives, shipping, gift cards.</summary>
    public class Totals
    {
        public List<(CartLine Line, SeedProduct Product, SeedVariation Variation, decimal Total)> Lines = new();
        public decimal Positions, GiftWrap, Discount, Shipping, GiftCards, Total, ToPay, Savings, RemainingFreeShipping;
        public string CouponMessage;
        public bool CouponApplied;
        public List<SeedIncentive> Incentives = new();
        public Dictionary<string, decimal> GiftCardUse = new(StringComparer.OrdinalIgnoreCase);
        public int Articles => Lines.Sum(l => l.Line.Amount);
    }

    public class Facet
    {
        public string Group;
        public List<(int Id, string Name, int Count, bool Selected)> Items = new();
    }

    public class SearchResult
    {
        public List<SeedProduct> Page = new();
        public int Total;
        public List<Facet> Facets = new();
        public int PriceRangeMin, PriceRangeMax;
    }

    public partial class Shop
    {
        public Seed Data { get; }
        public Dictionary<string, SeedProduct> ByVariation = new();
        public List<User> Users = new();
        public Dictionary<string, int> AuthTokens = new(), RefreshTokens = new();
        public Dictionary<string, Cart> Carts = new();
        public Dictionary<string, List<int>> Wishlists = new();
        public Dictionary<string, decimal> GiftCardBalance = new(StringComparer.OrdinalIgnoreCase);
        public List<(string To, string Subject, string Body)> Outbox = new();
        public List<string> ClientLogs = new();
        readonly Dictionary<(string, string), int> _facetIds = new();
        int _nextId = 1000, _nextOrderNumber = 100001;

        public Shop(Seed seed)
        {
            Data = seed;
            foreach (var p in seed.Products)
            foreach (var v in p.Variations)
                ByVariation[v.Id.ToString()] = p;
            foreach (var g in seed.GiftCards)
                GiftCardBalance[g.Code] = g.Balance;
            foreach (var u in seed.Users)
            {
                var user = AddUser(u.Email, u.Password, u.Forename, u.Name, u.Gender);
                foreach (var o in u.Orders)
                {
                    var cart = new Cart { Lines = o.Lines.Select(l => new CartLine { VariationId = int.Parse(l.Key), Amount = l.Value }).ToList() };
                    user.Orders.Add(new Order
                    {
                        Id = NextId(), Number = _nextOrderNumber++, Date = DateTime.Now.AddDays(-o.DaysAgo), Totals = Compute(cart, user, o.Address.Country),
                        Payment = o.Payment, Shipping = ShippingFor(cart, o.Address.Country)?.Type, State = o.State, TrackingNumber = o.TrackingNumber,
                        Sent = o.SentDaysAgo.HasValue ? DateTime.Now.AddDays(-o.SentDaysAgo.Value) : null,
                        ShippingAddress = Views.Address(user, o.Address), BillingAddress = o.Address
                    });
                }
            }
        }

        public int NextId() => ++_nextId;

        public static string Money(decimal value) => value.ToString("0.00", CultureInfo.InvariantCulture).Replace('.', ',') + " €";

        public string Image(string path) => string.IsNullOrEmpty(path) || path.StartsWith("http") ? path : Data.ImageBase + path;

        public SeedVariation Variation(int id) =>
            ByVariation.TryGetValue(id.ToString(), out var p) ? p.Variations.First(v => v.Id == id) : null;

        // Lines are numbered after the brands (from 101): the product page's brand and line links both search an id alone.
        public int LineId(string line) => Data.Products.Select(p => p.Line).Distinct().ToList().IndexOf(line) + 101;
        public string Line(int id) => Data.Products.Select(p => p.Line).Distinct().ElementAtOrDefault(id - 101);

        public SeedProduct Product(int id) => Data.Products.FirstOrDefault(p => p.Id == id);
        public SeedBrand Brand(int id) => Data.Brands.FirstOrDefault(b => b.Id == id);
        public SeedCategory Category(int id) => Data.Categories.FirstOrDefault(c => c.Id == id);
        public static SeedVariation Cheapest(SeedProduct p) => p.Variations.OrderBy(v => v.Price).First();
        public static decimal Discount(SeedProduct p) => p.Variations.Max(v => v.OldPrice.HasValue ? (v.OldPrice.Value - v.Price) / v.OldPrice.Value : 0m);
        public static double Stars(SeedProduct p) => p.Ratings.Count == 0 ? 0 : p.Ratings.Average(r => r.Stars);

        // ---------------- users and tokens ----------------

        public User AddUser(string email, string password, string forename, string name, string gender)
        {
            var user = new User { Id = NextId(), Email = email.Trim(), Forename = forename, Name = name, Gender = gender ?? "Female" };
            SetPassword(user, password);
            user.ReferralCode = "FRIEND-" + user.Id;
            Users.Add(user);
            return user;
        }

        public User FindUser(string email) =>
            Users.FirstOrDefault(u => string.Equals(u.Email, email?.Trim(), StringComparison.OrdinalIgnoreCase));

        public static void SetPassword(User user, string password)
        {
            user.Salt = RandomNumberGenerator.GetBytes(16);
            user.Hash = Rfc2898DeriveBytes.Pbkdf2(password ?? "", user.Salt, 10000, HashAlgorithmName.SHA256, 32);
        }

        public static bool CheckPassword(User user, string password) =>
            CryptographicOperations.FixedTimeEquals(user.Hash, Rfc2898DeriveBytes.Pbkdf2(password ?? "", user.Salt, 10000, HashAlgorithmName.SHA256, 32));

        public (string Auth, string Refresh) IssueTokens(User user)
        {
            var auth = Convert.ToHexString(RandomNumberGenerator.GetBytes(20));
            var refresh = Convert.ToHexString(RandomNumberGenerator.GetBytes(20));
            AuthTokens[auth] = user.Id;
            RefreshTokens[refresh] = user.Id;
            return (auth, refresh);
        }

        public User UserByToken(Dictionary<string, int> tokens, string token) =>
            token != null && tokens.TryGetValue(token, out var id) ? Users.FirstOrDefault(u => u.Id == id) : null;

        public void DropTokens(User user)
        {
            foreach (var k in AuthTokens.Where(t => t.Value == user.Id).Select(t => t.Key).ToList()) AuthTokens.Remove(k);
            foreach (var k in RefreshTokens.Where(t => t.Value == user.Id).Select(t => t.Key).ToList()) RefreshTokens.Remove(k);
        }

        public void SendMail(string to, string subject, string body)
        {
            Outbox.Add((to, subject, body));
            Console.WriteLine($"MAIL to {to}: {subject}\n{body}");
        }

        // ---------------- catalogue ----------------

        int FacetId(string group, string value)
        {
            if (!_facetIds.TryGetValue((group, value), out var id))
                _facetIds[(group, value)] = id = _facetIds.Count + 1;
            return id;
        }

        public const string BrandGroup = "Marke", CategoryGroup = "Kategorie";

        IEnumerable<(string Group, string Value)> FacetValues(SeedProduct p)
        {
            yield return (BrandGroup, Brand(p.BrandId)?.Name);
            foreach (var c in p.CategoryIds)
                yield return (CategoryGroup, Category(c)?.Name);
            foreach (var a in p.Attributes)
                yield return (a.Key, a.Value);
        }

        /// <summary>Products a search mode and query stand for, before filters (brand:ID, category:ID, offers, new, free text ...).</summary>
        public List<(SeedProduct Product, int Score)> Scope(string mode, string query, Dictionary<string, string> custom)
        {
            var all = Data.Products.Where(p => p.Variations.Count > 0);
            query = (query ?? "").Trim();
            int? Param(string key) => custom != null && custom.TryGetValue(key, out var s) && int.TryParse(s, out var i) ? i : null;
            var brandId = Param("brandId");
            var categoryId = Param("categoryId");
            if (query.StartsWith("brand:")) brandId = int.Parse(query.Substring(6));
            if (query.StartsWith("category:")) categoryId = int.Parse(query.Substring(9));
            if (query.StartsWith("line:")) all = all.Where(p => p.Line == Line(int.Parse(query.Substring(5))));
            if (brandId.HasValue) all = all.Where(p => p.BrandId == brandId);
            if (categoryId.HasValue)
            {
                var ids = CategoryWithChildren(categoryId.Value);
                all = all.Where(p => p.CategoryIds.Any(ids.Contains));
            }
            switch (mode)
            {
                case "Offers":
                case "Discount":
                case "FlashSale":
                    all = all.Where(p => Discount(p) > 0);
                    break;
                case "NewProducts":
                case "NewProductsByCategory":
                    all = all.Where(p => p.IsNew);
                    break;
                case "NonOffers":
                    all = all.Where(p => Discount(p) == 0);
                    break;
                case "Category":
                    if (!brandId.HasValue && query.Length > 0)
                        all = all.Where(p => string.Equals(Brand(p.BrandId)?.Name, query, StringComparison.OrdinalIgnoreCase) || p.BrandId.ToString() == query);
                    break;
                case "SecondCategory":
                    if (!categoryId.HasValue && query.Length > 0)
                    {
                        var cat = Data.Categories.FirstOrDefault(c => c.Id.ToString() == query || string.Equals(c.Name, query, StringComparison.OrdinalIgnoreCase));
                        var ids = cat == null ? new HashSet<int>() : CategoryWithChildren(cat.Id);
                        all = all.Where(p => p.CategoryIds.Any(ids.Contains));
                    }
                    break;
                case "ArticleIds":
                case "ArticleDetail":
                    var articleIds = query.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).ToHashSet();
                    return all.Where(p => articleIds.Contains(p.Id.ToString())).Select(p => (p, 1)).ToList();
                case "VariationIdsIds":
                    var variationIds = query.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).ToHashSet();
                    return all.Where(p => p.Variations.Any(v => variationIds.Contains(v.Id.ToString()))).Select(p => (p, 1)).ToList();
            }
            if (query.Length == 0 || query.Contains(':') || mode == "Category" || mode == "SecondCategory")
                return all.Select(p => (p, 1)).ToList();
            return all.Select(p => (p, Score(p, query))).Where(x => x.Item2 > 0).ToList();
        }

        public HashSet<int> CategoryWithChildren(int id)
        {
            var set = new HashSet<int> { id };
            bool grew;
            do
            {
                grew = false;
                foreach (var c in Data.Categories.Where(c => c.ParentId.HasValue && set.Contains(c.ParentId.Value) && !set.Contains(c.Id)))
                    grew = set.Add(c.Id);
            } while (grew);
            return set;
        }

        /// <summary>Every word must hit the name, line, brand, category, attributes, text or an article/variation number.</summary>
        public int Score(SeedProduct p, string query)
        {
            var score = 0;
            foreach (var word in query.ToLowerInvariant().Split(' ', StringSplitOptions.RemoveEmptyEntries))
            {
                int hit = 0;
                if ((p.Name ?? "").ToLowerInvariant().Contains(word)) hit += 5;
                if ((Brand(p.BrandId)?.Name ?? "").ToLowerInvariant().Contains(word)) hit += 4;
                if ((p.Line ?? "").ToLowerInvariant().Contains(word)) hit += 3;
                if (p.CategoryIds.Any(c => (Category(c)?.Name ?? "").ToLowerInvariant().Contains(word))) hit += 2;
                if (p.Attributes.Values.Any(v => v.ToLowerInvariant().Contains(word))) hit += 2;
                if ((p.Text ?? "").ToLowerInvariant().Contains(word)) hit += 1;
                if (p.Id.ToString() == word || p.Variations.Any(v => v.Id.ToString() == word)) hit += 10;
                if (hit == 0) return 0;
                score += hit;
            }
            return score;
        }

        /// <summary>Filters (AND across groups, OR inside one), facet counts (each group counted without its own selection), price range, sort, page.</summary>
        public SearchResult Search(string mode, string query, Dictionary<string, string> custom, Dictionary<string, HashSet<string>> selected,
            int? priceMin, int? priceMax, string sort, int offset, int limit)
        {
            var scope = Scope(mode, query, custom);
            bool Matches(SeedProduct p, string skipGroup)
            {
                var values = FacetValues(p).ToList();
                foreach (var s in selected.Where(s => s.Value.Count > 0 && s.Key != skipGroup))
                    if (!values.Any(v => string.Equals(v.Group, s.Key, StringComparison.OrdinalIgnoreCase) && s.Value.Contains(v.Value)))
                        return false;
                return true;
            }
            bool InPrice(SeedProduct p) => (!priceMin.HasValue || Cheapest(p).Price >= priceMin) && (!priceMax.HasValue || Cheapest(p).Price <= priceMax);

            var result = new SearchResult();
            var filtered = scope.Where(x => Matches(x.Product, null)).ToList();
            if (filtered.Count > 0)
            {
                result.PriceRangeMin = (int)Math.Floor(filtered.Min(x => Cheapest(x.Product).Price));
                result.PriceRangeMax = (int)Math.Ceiling(filtered.Max(x => Cheapest(x.Product).Price));
            }
            filtered = filtered.Where(x => InPrice(x.Product)).ToList();

            var groups = scope.SelectMany(x => FacetValues(x.Product)).Where(v => v.Value != null).Select(v => v.Group).Distinct().ToList();
            foreach (var group in groups)
            {
                var facet = new Facet { Group = group };
                selected.TryGetValue(group, out var sel);
                var counted = scope.Where(x => Matches(x.Product, group) && InPrice(x.Product))
                    .SelectMany(x => FacetValues(x.Product).Where(v => v.Group == group && v.Value != null).Select(v => v.Value).Distinct());
                var counts = counted.GroupBy(v => v).ToDictionary(g => g.Key, g => g.Count());
                if (sel != null)
                    foreach (var s in sel.Where(s => !counts.ContainsKey(s))) counts[s] = 0;
                foreach (var c in counts.OrderBy(c => c.Key))
                    facet.Items.Add((FacetId(group, c.Key), c.Key, c.Value, sel != null && sel.Contains(c.Key)));
                result.Facets.Add(facet);
            }

            IEnumerable<(SeedProduct Product, int Score)> sorted = sort switch
            {
                "PriceAsc" => filtered.OrderBy(x => Cheapest(x.Product).Price),
                "PriceDesc" => filtered.OrderByDescending(x => Cheapest(x.Product).Price),
                "News" => filtered.OrderByDescending(x => x.Product.IsNew).ThenByDescending(x => x.Product.Id),
                "Offers" => filtered.OrderByDescending(x => Discount(x.Product)),
                "BestRated" => filtered.OrderByDescending(x => Stars(x.Product)).ThenByDescending(x => x.Product.Ratings.Count),
                "BestSelling" => filtered.OrderByDescending(x => x.Product.Sold),
                _ => filtered.OrderByDescending(x => x.Score)
            };
            result.Total = filtered.Count;
            result.Page = sorted.Skip(Math.Max(0, offset)).Take(limit <= 0 ? 30 : limit).Select(x => x.Product).ToList();
            return result;
        }

        public List<(string Text, string Link)> Suggest(string text)
        {
            text = (text ?? "").Trim();
            var list = new List<(string, string)>();
            if (text.Length == 0)
                return list;
            var t = text.ToLowerInvariant();
            list.AddRange(Data.Brands.Where(b => b.Name.ToLowerInvariant().Contains(t)).Select(b => (b.Name, "brand:" + b.Id)));
            list.AddRange(Data.Categories.Where(c => c.Name.ToLowerInvariant().Contains(t)).Select(c => (c.Name, "category:" + c.Id)));
            list.AddRange(Data.Products.Select(p => (p, Score(p, text))).Where(x => x.Item2 > 0).OrderByDescending(x => x.Item2)
                .Take(6).Select(x => (Brand(x.p.BrandId)?.Name + " " + x.p.Name, "product:" + x.p.Id)));
            return list.Take(10).ToList();
        }

        // ---------------- carts and orders ----------------

        public Cart CartOf(string key)
        {
            if (!Carts.TryGetValue(key, out var cart))
                Carts[key] = cart = new Cart();
            return cart;
        }

        public List<int> WishlistOf(string key)
        {
            if (!Wishlists.TryGetValue(key, out var list))
                Wishlists[key] = list = new List<int>();
            return list;
        }

        /// <summary>A guest's cart and wishlist move into the user's at login (amounts add up).</summary>
        public void MergeCart(string fromKey, string toKey)
        {
            if (fromKey != null && Wishlists.TryGetValue(fromKey, out var wishes))
            {
                var list = WishlistOf(toKey);
                list.InsertRange(0, wishes.Where(w => !list.Contains(w)).ToList());
                Wishlists.Remove(fromKey);
            }
            if (fromKey == null)
                return;
            // The device keeps a cart, empty and known: the order the app posts after a logout holds the user's lines, not the guest's.
            var from = CartOf(fromKey);
            Carts[fromKey] = new Cart();
            if (from.Lines.Count == 0)
                return;
            var to = CartOf(toKey);
            foreach (var line in from.Lines)
            {
                var existing = to.Lines.FirstOrDefault(l => l.VariationId == line.VariationId);
                if (existing == null) to.Lines.Add(line);
                else existing.Amount += line.Amount;
            }
            to.Coupon ??= from.Coupon;
            to.PendingCoupon ??= from.PendingCoupon;
        }

        public SeedCoupon Coupon(string code) =>
            Data.Coupons.FirstOrDefault(c => string.Equals(c.Code, code?.Trim(), StringComparison.OrdinalIgnoreCase));

        /// <summary>Why a coupon can't be taken at all (null = fine); a minimum order not yet reached only makes it pending.</summary>
        public string CouponRefusal(SeedCoupon coupon, User user)
        {
            if (coupon == null) return Text("Coupon_Unknown", "Dieser Gutscheincode ist uns nicht bekannt.");
            if (coupon.ValidUntil.HasValue && coupon.ValidUntil.Value < DateTime.UtcNow) return Text("Coupon_Expired", "Dieser Gutschein ist abgelaufen.");
            if ((coupon.NewCustomersOnly || coupon.OncePerCustomer) && user == null) return Text("Coupon_LoginNeeded", "Bitte melde dich an, um diesen Gutschein einzulösen.");
            if (coupon.NewCustomersOnly && user.Orders.Count > 0) return Text("Coupon_NewCustomers", "Dieser Gutschein gilt nur für die erste Bestellung.");
            if (coupon.OncePerCustomer && user.UsedCoupons.Contains(coupon.Code)) return Text("Coupon_Used", "Du hast diesen Gutschein bereits eingelöst.");
            return null;
        }

        public string Text(string key, string fallback) => Data.Texts.TryGetValue(key, out var t) ? t : fallback;

        public SeedShipping ShippingFor(Cart cart, string country)
        {
            var options = ShippingOptions(country);
            return options.FirstOrDefault(s => s.Type == cart.Shipping) ?? options.FirstOrDefault();
        }

        public List<SeedShipping> ShippingOptions(string country) =>
            Data.Shipping.Where(s => s.Countries.Count == 0 || s.Countries.Contains((country ?? "DE").ToUpperInvariant())).ToList();

        public Totals Compute(Cart cart, User user, string country)
        {
            var t = new Totals();
            foreach (var line in cart.Lines)
            {
                var v = Variation(line.VariationId);
                if (v == null) continue;
                t.Lines.Add((line, ByVariation[v.Id.ToString()], v, v.Price * line.Amount));
                if (line.GiftWrap) t.GiftWrap += Data.GiftWrapPrice * line.Amount;
                if (v.OldPrice.HasValue) t.Savings += (v.OldPrice.Value - v.Price) * line.Amount;
            }
            t.Positions = t.Lines.Sum(l => l.Total);

            // A coupon whose minimum order is not reached waits as PendingCoupon and applies once the cart reaches it.
            var code = cart.Coupon ?? cart.PendingCoupon;
            var coupon = Coupon(code);
            if (code != null && coupon != null && CouponRefusal(coupon, user) == null)
            {
                var basis = coupon.BrandId.HasValue ? t.Lines.Where(l => l.Product.BrandId == coupon.BrandId).Sum(l => l.Total) : t.Positions;
                if (t.Positions >= coupon.MinOrder && basis > 0)
                {
                    cart.Coupon = coupon.Code;
                    cart.PendingCoupon = null;
                    t.Discount = Math.Min(basis, Math.Round(basis * coupon.Percent / 100m, 2) + coupon.Amount);
                    t.CouponApplied = true;
                    t.CouponMessage = string.Format(Text("Coupon_Applied", "Gutschein {0}: -{1}"), coupon.Code, Money(t.Discount));
                }
                else
                {
                    cart.PendingCoupon = coupon.Code;
                    cart.Coupon = null;
                    t.CouponMessage = t.Positions < coupon.MinOrder
                        ? string.Format(Text("Coupon_Pending", "Gutschein {0} gilt ab {1} Bestellwert."), coupon.Code, Money(coupon.MinOrder))
                        : string.Format(Text("Coupon_NoBrandItems", "Gutschein {0} gilt nur für Artikel von {1}."), coupon.Code, Brand(coupon.BrandId ?? 0)?.Name);
                }
            }
            else if (code != null)
            {
                cart.Coupon = cart.PendingCoupon = null;
            }

            var goods = t.Positions - t.Discount;
            foreach (var inc in Data.Incentives.Where(i => i.MinOrder <= goods && (i.BrandId == 0 || t.Lines.Any(l => l.Product.BrandId == i.BrandId))))
                t.Incentives.Add(inc);
            var ship = ShippingFor(cart, country);
            t.RemainingFreeShipping = Math.Max(0, Data.FreeShippingFrom - goods);
            t.Shipping = t.Lines.Count == 0 || ship == null ? 0 : (goods >= Data.FreeShippingFrom && !ship.IsExpress ? 0 : ship.Price);
            t.Total = goods + t.GiftWrap + t.Shipping;
            var rest = t.Total;
            foreach (var gc in cart.GiftCards)
            {
                var use = Math.Min(rest, GiftCardBalance.TryGetValue(gc, out var b) ? b : 0);
                t.GiftCardUse[gc] = use;
                rest -= use;
            }
            t.GiftCards = t.Total - rest;
            t.ToPay = rest;
            return t;
        }

        /// <summary>Turns the cart into an order of the user (stock, gift cards, coupon use and sales counted), and empties the cart.</summary>
        public Order Place(User user, string cartKey, Cart cart, Totals totals, AddressBaseViewModel shipping, AddressBaseViewModel billing)
        {
            var order = new Order
            {
                Id = NextId(), Number = _nextOrderNumber++, Date = DateTime.Now, Totals = totals, Payment = cart.Payment,
                Shipping = ShippingFor(cart, shipping?.CountryCode.ToString())?.Type, Coupon = cart.Coupon,
                ShippingAddress = shipping, BillingAddress = billing ?? shipping
            };
            foreach (var l in totals.Lines)
            {
                l.Variation.Stock = Math.Max(0, l.Variation.Stock - l.Line.Amount);
                l.Product.Sold += l.Line.Amount;
            }
            foreach (var use in totals.GiftCardUse)
                GiftCardBalance[use.Key] -= use.Value;
            if (cart.Coupon != null)
                user?.UsedCoupons.Add(cart.Coupon);
            user?.Orders.Insert(0, order);
            // An empty cart, not none: a cart the server does not know takes up the lines the app posts.
            Carts[cartKey] = new Cart();
            if (user != null)
                SendMail(user.Email, Text("Mail_OrderSubject", "Deine Bestellung") + " " + order.Number,
                    string.Join("\n", totals.Lines.Select(l => $"{l.Line.Amount} x {l.Product.Name} {l.Variation.Name} {Money(l.Total)}")) + "\n" + Money(totals.ToPay));
            return order;
        }
    }
}
