// Stands in for the shop's web API: catalogue, pages, meta data, auth, account, addresses and wishlist endpoints, paths as ApiDataService calls them.
using System;
using System.Collections.Generic;
using System.Linq;
using Jaldazo.Shop.Api;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Shop.ViewModels.Api;
using Jaldazo.Shop.ViewModels.ViewModels.Products;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace Jaldazo.Stubs.ShopApi
{
    public static partial class Routes
    {
        public static void Map(WebApplication app, Shop shop)
        {
            var r = new Router(app, shop);
            MapCatalogue(r, shop);
            MapAccount(r, shop);
            MapOrder(r, shop);
            MapPayments(r, shop, app);
        }

        static void MapCatalogue(Router r, Shop shop)
        {
            r.Post<SearchNavigationViewModel>("/Product/Search", (q, nav) => Views.ProductList(shop, nav ?? new SearchNavigationViewModel(), q.QBool("infoonly")));
            r.Post<SearchNavigationViewModel>("/Product/ProductListHeader", (q, nav) => Views.Header(shop, nav ?? new SearchNavigationViewModel(), false));
            r.Post<SearchNavigationViewModel>("/Product/ProductListImageHeader", (q, nav) => Views.Header(shop, nav ?? new SearchNavigationViewModel(), true));
            r.Get("/Product/Suggest", q => shop.Suggest(q.Q("text")).Select(s => Views.Suggestion(shop, s.Text, s.Link)).ToList());
            r.Post<SearchNavigationViewModel>("/Product/SearchGeneral", (q, nav) => Views.SearchGeneral(shop, nav ?? new SearchNavigationViewModel()));
            r.Get("/Product/Details", q =>
            {
                var p = shop.Product(q.QInt("id")) ?? (shop.ByVariation.TryGetValue(q.Q("id"), out var byVar) ? byVar : null);
                return p == null ? throw new ApiFailure(404, shop.Text("Error_ProductNotFound", "Dieser Artikel ist nicht mehr verfügbar.")) : Views.Details(shop, p);
            });
            r.Get("/Product/GetIncentives", q => shop.Data.Incentives.Select(i => Views.Incentive(shop, i)).ToList());
            r.Get("/MetaData/Menu", q => Views.Menu(shop));
            r.Post<ApiOrder>("/MetaData/ShopData", (q, order) => Views.ShopData(shop, q));
            r.Get("/MetaData/CheckVersion", q =>
            {
                // The current app version gets an empty answer (the app reads null); an older one an update notice.
                if (q.QInt("appVersion") >= shop.Data.CurrentAppVersion)
                    return Api.Empty();
                return new ApiVersionCheck { Headline = shop.Data.UpdateHeadline, Message = shop.Data.UpdateMessage, ButtonText = shop.Data.UpdateButton, Country = "de" };
            });
            r.Get("/page/dashboard", q => Views.Rows(shop, q.QBool("postOrder") && shop.Data.DashboardPostOrder.Count > 0 ? shop.Data.DashboardPostOrder : shop.Data.Dashboard));
            r.Post<NavigationBase>("/page/landing", (q, nav) =>
            {
                var id = nav?.Id ?? 0;
                if (nav?.SearchNavigation?.Query?.StartsWith("landing:") == true)
                    int.TryParse(nav.SearchNavigation.Query.Substring(8), out id);
                var page = shop.Data.LandingPages.FirstOrDefault(l => l.Id == id) ?? throw new ApiFailure(404, shop.Text("Error_PageNotFound", "Diese Seite gibt es nicht mehr."));
                return Views.Landing(shop, page);
            });
            r.Get("/Page/OrderConfirmServices", q => Views.Slider(shop, shop.Data.OrderConfirmServices));
            r.Raw("/Log/ClientLog", async ctx =>
            {
                var text = await Api.Text(ctx);
                lock (shop) shop.ClientLogs.Add(text);
                Console.WriteLine("CLIENTLOG " + (text.Length > 300 ? text.Substring(0, 300) + "..." : text));
                return Results.Ok();
            });
            r.Get("/Mail/Outbox", q => shop.Outbox.Where(m => string.Equals(m.To, q.Q("email"), StringComparison.OrdinalIgnoreCase))
                .Select(m => new Dictionary<string, string> { { "To", m.To }, { "Subject", m.Subject }, { "Body", m.Body } }).ToList());
            r.Raw("/StandIn/{name}", ctx => System.Threading.Tasks.Task.FromResult(Results.Content("<html><body>" + ctx.Request.RouteValues["name"] + " " + ctx.Request.QueryString + "</body></html>", "text/html")));
            // Images: the seed's (cdn.shop.example/Img/...) and the app's relative bases (ApiConfiguration: /images/, /resources/).
            foreach (var images in new[] { "/Img/{**path}", "/images/{**path}", "/resources/{**path}" })
                r.Raw(images, ctx => System.Threading.Tasks.Task.FromResult(Results.Bytes(Views.Png, "image/png")));
        }

        /// <summary>A new password follows the shop's rule, the one the app's RegisterUserViewModelValidator applies
        /// (PasswordPattern: 6 to 24 characters, a capital letter and a digit); a refusal names the rule on the field.</summary>
        static void CheckNewPassword(Shop shop, string field, string password)
        {
            if (!System.Text.RegularExpressions.Regex.IsMatch(password ?? "", RegisterUserViewModelValidator.PasswordPattern))
                throw ApiFailure.Field(field, shop.Text("Validation_Password_not_match", "Das Passwort muss 6 bis 24 Zeichen lang sein und einen Großbuchstaben und eine Ziffer enthalten."));
        }

        static void MapAccount(Router r, Shop shop)
        {
            // ---- auth: tokens and user go back in the response headers ----
            r.Post<ApiLogin>("/auth/login", (q, login) =>
            {
                var user = shop.FindUser(login?.Email);
                if (user == null || !Shop.CheckPassword(user, login.Password))
                    throw new ApiFailure(400, shop.Text("Error_Login", "E-Mail-Adresse oder Passwort ist falsch."));
                q.SignIn(user);
                return Views.Login(user);
            });
            r.Post<RegisterUserViewModel>("/auth/register", (q, reg) =>
            {
                if (reg == null || string.IsNullOrWhiteSpace(reg.Email) || !reg.Email.Contains('@'))
                    throw ApiFailure.Field("Email", shop.Text("Error_Email", "Bitte gib eine gültige E-Mail-Adresse ein."));
                CheckNewPassword(shop, "Password", reg.Password);
                if (shop.FindUser(reg.Email) != null)
                    throw ApiFailure.Field("Email", shop.Text("Error_EmailTaken", "Zu dieser E-Mail-Adresse gibt es schon ein Konto."));
                var user = shop.AddUser(reg.Email, reg.Password, reg.Forename, reg.Name, reg.Gender.ToString());
                q.SignIn(user);
                return Views.Login(user);
            });
            r.Post("/auth/AutoLogin", q =>
            {
                var refresh = q.Ctx.Request.Headers["Refresh-Token"].ToString();
                var user = shop.UserByToken(shop.RefreshTokens, refresh) ?? throw new ApiFailure(401, shop.Text("Error_SessionExpired", "Bitte melde dich erneut an."));
                shop.RefreshTokens.Remove(refresh);
                q.SignIn(user);
                return Api.Empty();
            });
            r.Post("/auth/logout", q =>
            {
                if (q.User != null) shop.DropTokens(q.User);
                return Api.Empty();
            });

            // ---- account ----
            r.Post<PersonalDataViewModel>("/account/update-personal-data", (q, data) =>
            {
                var user = q.NeedUser();
                if (string.IsNullOrWhiteSpace(data?.Email) || !data.Email.Contains('@'))
                    throw ApiFailure.Field("Email", shop.Text("Error_Email", "Bitte gib eine gültige E-Mail-Adresse ein."));
                var other = shop.FindUser(data.Email);
                if (other != null && other != user)
                    throw ApiFailure.Field("Email", shop.Text("Error_EmailTaken", "Zu dieser E-Mail-Adresse gibt es schon ein Konto."));
                user.Forename = data.FirstName;
                user.Name = data.LastName;
                user.Email = data.Email.Trim();
                user.Gender = data.Gender.ToString();
                q.SendUser();
                return Views.User(user);
            });
            r.Post<ApiCreateReturn>("/account/create-return", (q, ret) =>
            {
                var user = q.NeedUser();
                var order = user.Orders.FirstOrDefault(o => o.Id == ret?.IdOrder) ?? throw new ApiFailure(404, shop.Text("Error_OrderNotFound", "Diese Bestellung gibt es nicht."));
                if (order.ReturnState != null)
                    throw new ApiFailure(400, shop.Text("Error_ReturnExists", "Für diese Bestellung ist bereits eine Rücksendung angemeldet."));
                if (order.Date < DateTime.Now.AddDays(-shop.Data.ReturnDays))
                    throw new ApiFailure(400, string.Format(shop.Text("Error_ReturnClosed", "Diese Bestellung kann nicht mehr zurückgeschickt werden ({0} Tage Rückgaberecht)."), shop.Data.ReturnDays));
                order.ReturnState = "WholeReturn";
                order.ReturnReason = ret.IdReason;
                shop.SendMail(user.Email, shop.Text("Mail_ReturnSubject", "Deine Rücksendung") + " " + order.Number, shop.Text("Mail_ReturnBody", "Dein Rücksendeetikett liegt bei."));
                return Views.Ok(shop.Text("Return_Created", "Deine Rücksendung ist angemeldet."));
            });
            r.Get("/account/aboutus-text", q => new TextInfoViewModel { Heading = shop.Data.AboutHeading, HeaderText = shop.Data.AboutHeading, Text = shop.Data.AboutText });
            r.Get("/account/GetUserRefferalDiscount", q => { q.NeedUser(); return Shop.Money(shop.Data.ReferralDiscount); });
            r.Get("/account/GetUserRefferalCode", q => q.NeedUser().ReferralCode);
            r.Post<ContactFormViewModel>("/account/contact", (q, form) =>
            {
                if (string.IsNullOrWhiteSpace(form?.Email) || string.IsNullOrWhiteSpace(form.Message))
                    throw ApiFailure.Field(string.IsNullOrWhiteSpace(form?.Email) ? "Email" : "Message", shop.Text("Error_Required", "Bitte fülle dieses Feld aus."));
                shop.SendMail("service@shop.example", form.Subject ?? "Kontakt", $"{form.Name} <{form.Email}> {form.Phone}\n{form.Message}");
                return form;
            });
            r.Post<DeleteUserViewModel>("/account/deleteaccount", (q, del) =>
            {
                var user = q.NeedUser();
                shop.DropTokens(user);
                shop.Users.Remove(user);
                shop.Carts.Remove("u:" + user.Id);
                shop.Wishlists.Remove("u:" + user.Id);
                Console.WriteLine($"account {user.Email} deleted: {del?.DeleteAccountReason} {del?.Feedback}");
                return Api.Empty();
            });
            r.Post<UpdatePasswordViewModel>("/account/update-password", (q, pw) =>
            {
                var user = q.NeedUser();
                if (!Shop.CheckPassword(user, pw?.OldPassword))
                    throw ApiFailure.Field("OldPassword", shop.Text("Error_OldPassword", "Das bisherige Passwort stimmt nicht."));
                CheckNewPassword(shop, "NewPassword", pw.NewPassword);
                Shop.SetPassword(user, pw.NewPassword);
                return Api.Empty();
            });
            r.Post<PasswordForgottenViewModel>("/account/start-reset-password", (q, pf) =>
            {
                // Answers alike whether or not the address is known; a known one gets the link with a one-time code.
                var user = shop.FindUser(pf?.Email);
                if (user != null)
                {
                    user.ResetCode = Convert.ToHexString(System.Security.Cryptography.RandomNumberGenerator.GetBytes(12));
                    user.ResetUntil = DateTime.UtcNow.AddHours(24);
                    shop.SendMail(user.Email, shop.Text("Mail_ResetSubject", "Neues Passwort"),
                        $"https://shop.example/User/NewPassword?email={Uri.EscapeDataString(user.Email)}&d={user.ResetCode}");
                }
                return Api.Empty();
            });
            r.Post<ApiFinishResetPassword>("/account/finish-reset-password", (q, fr) =>
            {
                var user = shop.FindUser(fr?.Email);
                if (user == null || user.ResetCode == null || user.ResetCode != fr.QueryCode || user.ResetUntil < DateTime.UtcNow)
                    throw new ApiFailure(400, shop.Text("Error_ResetLink", "Dieser Link ist ungültig oder abgelaufen. Bitte fordere einen neuen an."));
                CheckNewPassword(shop, "NewPassword", fr.NewPassword);
                Shop.SetPassword(user, fr.NewPassword);
                user.ResetCode = null;
                shop.DropTokens(user);
                return Api.Empty();
            });
            r.Get("/Account/settings", q => Views.Settings(q.NeedUser(), q.LanguageId));
            r.Post<ApiSaveUserSettings>("/Account/settings", (q, s) =>
            {
                var user = q.NeedUser();
                Views.ApplySettings(user, s?.NewSettings);
                Views.Apply(q, s?.Order);
                // The free-samples popup sends that setting alone: "For this order only" (PresentOnEveryOrder) keeps it on but takes the samples off this order
                // (after Apply, which takes the posted lines into a cart the server has not seen yet).
                if (s?.NewSettings is { FreeSamplesSetting: FreeSamplesSetting.PresentOnEveryOrder, LanguageID: null, Newsletters: null, PushNotifications: null })
                    q.Cart.NoSamples = true;
                var response = Views.OrderResponse<ApiSaveUserSettingsResponse>(q, null);
                response.UserSettings = Views.Settings(user, q.LanguageId);
                return response;
            });
            r.Get("/Account/UserAssets", q => Views.Assets(shop, q.NeedUser()));
            r.Post("/Account/DoChangeUserLanguage", q =>
            {
                q.NeedUser().LanguageId = q.QInt("languageId");
                return Api.Empty();
            });
            r.Post("/Account/RegisterForPushNotifications", q => Api.Empty());
            r.Post("/Account/UnregisterForPushNotifications", q => Api.Empty());
            r.Get("/Account/NewsletterSubscribe", q =>
            {
                var user = q.NeedUser();
                user.Newsletter = true;
                q.SendUser();
                shop.SendMail(user.Email, shop.Text("Mail_NewsletterSubject", "Bitte bestätige deine Newsletter-Anmeldung"), "https://shop.example/Newsletter/Confirm?u=" + user.Id);
                return shop.Text("Newsletter_Subscribed", "Fast geschafft: Bitte bestätige die Anmeldung in der E-Mail, die wir dir geschickt haben.");
            });
            r.Get("/Account/NewsletterUnsubscribe", q =>
            {
                var user = q.NeedUser();
                user.Newsletter = user.NewsletterConfirmed = false;
                q.SendUser();
                return shop.Text("Newsletter_Unsubscribed", "Du erhältst keinen Newsletter mehr.");
            });
            r.Post("/Account/NewsletterResendEmail", q =>
            {
                var user = q.NeedUser();
                if (user.Newsletter)
                    shop.SendMail(user.Email, shop.Text("Mail_NewsletterSubject", "Bitte bestätige deine Newsletter-Anmeldung"), "https://shop.example/Newsletter/Confirm?u=" + user.Id);
                return Api.Empty();
            });
            r.Post<CreateRatingViewModel>("/ratings/add", (q, rating) =>
            {
                var user = q.NeedUser();
                var p = shop.Product(rating?.ArticleId ?? 0) ?? throw new ApiFailure(404, shop.Text("Error_ProductNotFound", "Dieser Artikel ist nicht mehr verfügbar."));
                var stars = Views.Stars(rating);
                if (stars < 1 || stars > 5)
                    throw ApiFailure.Field("SelectedStars", shop.Text("Error_Stars", "Bitte vergib 1 bis 5 Sterne."));
                p.Ratings.Insert(0, new SeedRating { Author = user.Forename, Stars = stars, Text = Views.RatingText(rating), Date = DateTime.Now });
                return rating;
            });

            // ---- wishlist: the user's, else the device's (joins the user's at login) ----
            r.Get("/wishlist", q => Views.Wishlist(shop, q.Wishlist));
            r.Post("/wishlist/add", q =>
            {
                var id = q.QInt("idVariation");
                if (shop.Variation(id) == null) throw new ApiFailure(404, shop.Text("Error_ProductNotFound", "Dieser Artikel ist nicht mehr verfügbar."));
                if (!q.Wishlist.Contains(id)) q.Wishlist.Insert(0, id);
                return Views.Wishlist(shop, q.Wishlist);
            });
            r.Post("/wishlist/remove", q =>
            {
                var id = q.QInt("idVariation");
                // The app may pass any variation of the article: every entry of that article goes.
                var article = shop.ByVariation.TryGetValue(id.ToString(), out var p) ? p : null;
                q.Wishlist.RemoveAll(w => w == id || (article != null && article.Variations.Any(v => v.Id == w)));
                return Views.Wishlist(shop, q.Wishlist);
            });
            r.Post("/wishlist/clear", q =>
            {
                q.Wishlist.Clear();
                return Views.Wishlist(shop, q.Wishlist);
            });

            // ---- addresses ----
            r.Get("/address/all", q => q.NeedUser().Addresses.Select(a => Views.Address(q.User, a)).ToList());
            r.Post<RegisterAddressViewModel>("/address", (q, reg) =>
            {
                var user = q.NeedUser();
                var address = reg?.Address ?? throw ApiFailure.Field("Address", shop.Text("Error_Required", "Bitte fülle dieses Feld aus."));
                Views.CheckAddress(shop, address);
                Views.Apply(q, reg.Order);
                address.Id = shop.NextId();
                user.Addresses.Add(address);
                UseAsDefault(q, user, address);
                return Views.OrderResponse<ApiOrderResponse>(q, null);
            });
            r.Post<UpdateAddressViewModel>("/address/update", (q, upd) =>
            {
                var user = q.NeedUser();
                var address = upd?.Address;
                var index = user.Addresses.FindIndex(a => a.Id == address?.Id);
                if (index < 0) throw new ApiFailure(404, shop.Text("Error_AddressNotFound", "Diese Adresse gibt es nicht."));
                Views.CheckAddress(shop, address);
                Views.Apply(q, upd.Order);
                user.Addresses[index] = address;
                UseAsDefault(q, user, address);
                return Views.OrderResponse<ApiOrderResponse>(q, null);
            });
            r.Post<RemoveAddressViewModel>("/address/remove", (q, rem) =>
            {
                var user = q.NeedUser();
                if (user.Addresses.RemoveAll(a => a.Id == rem?.Id) == 0)
                    throw new ApiFailure(404, shop.Text("Error_AddressNotFound", "Diese Adresse gibt es nicht."));
                if (user.DefaultShipping == rem.Id) user.DefaultShipping = user.Addresses.FirstOrDefault()?.Id;
                if (user.DefaultBilling == rem.Id) user.DefaultBilling = user.Addresses.FirstOrDefault(Views.CanBill)?.Id;
                var cart = q.Cart;
                if (cart.ShippingAddress == rem.Id) cart.ShippingAddress = null;
                if (cart.BillingAddress == rem.Id) cart.BillingAddress = null;
                return Views.OrderResponse<ApiOrderResponse>(q, rem.Order);
            });
            r.Post<DefaultAddressesViewModel>("/address/change-default-addresses", (q, d) =>
            {
                var user = q.NeedUser();
                var ship = user.Addresses.FirstOrDefault(a => a.Id == d?.DefaultShippingUserAddress);
                var bill = user.Addresses.FirstOrDefault(a => a.Id == d?.DefaultBillingUserAddress);
                if (d?.DefaultBillingUserAddress != null && (bill == null || !Views.CanBill(bill)))
                    throw new ApiFailure(400, shop.Text("Error_BillingAddress", "Eine Packstation oder Filiale kann keine Rechnungsadresse sein."));
                Views.Apply(q, d?.Order);
                if (ship != null) { user.DefaultShipping = ship.Id; q.Cart.ShippingAddress = ship.Id; }
                if (bill != null) { user.DefaultBilling = bill.Id; q.Cart.BillingAddress = bill.Id; }
                return Views.OrderResponse<ApiOrderResponse>(q, null);
            });
            r.Get("/address/address-types", q => Views.AddressTypes(shop, q.Q("country"), q.User));
            r.Post<AustrianPackingStationAddressViewModel>("/address/search", (q, s) =>
                new AustrianPackingStationAddressResponseViewModel { Addresses = new(Views.Pickups(shop, "AustrianPackingStation", s?.SearchText ?? s?.PostCode).Select(Views.AtPackingStation)) });
            r.Post<AustrianPostOfficeAddressViewModel>("/address/search-atpostoffice", (q, s) =>
                new AustrianPostOfficeAddressResponseViewModel { Addresses = new(Views.Pickups(shop, "AustrianPostOffice", s?.SearchText ?? s?.PostCode).Select(Views.AtPostOffice)) });
            r.Post<PostNordServicePointAddressViewModel>("/address/search-postnord", (q, s) =>
                new PostNordServicePointResponseViewModel { Addresses = new(Views.Pickups(shop, "PostNordServicePoint", s?.SearchText ?? s?.PostCode).Select(Views.PostNord)) });

            // ---- orders ----
            r.Get("/order/userorders", q => new ApiUserOrdersResponse { Success = true, Orders = q.NeedUser().Orders.Select(o => Views.OrderOverview<OrdersOverviewViewModel>(shop, o, Host(q))).ToList() });
            r.Get("/order/userorder", q =>
            {
                var order = q.NeedUser().Orders.FirstOrDefault(o => o.Id == q.QInt("orderId") || o.Number == q.QInt("orderId"))
                            ?? throw new ApiFailure(404, shop.Text("Error_OrderNotFound", "Diese Bestellung gibt es nicht."));
                return Views.OrderDetails(shop, order, Host(q));
            });
        }

        /// <summary>A default address (the user's first, or one marked "use as delivery/billing address") becomes the cart's too.</summary>
        static void UseAsDefault(Req q, User user, AddressBaseViewModel address)
        {
            if (user.DefaultShipping == null || address.IsDefaultShippingAddress) user.DefaultShipping = q.Cart.ShippingAddress = address.Id;
            if (Views.CanBill(address) && (user.DefaultBilling == null || address.IsDefaultBillingAddress)) user.DefaultBilling = q.Cart.BillingAddress = address.Id;
        }
    }
}
