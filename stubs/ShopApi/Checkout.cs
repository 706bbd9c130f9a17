// Stands in for the shop's web API: cart, coupons, gift cards, checkout, order placement, and plain stand-ins of the payment providers
// (PayPal, PayPal Express, Telecash, Klarna, Sofort, Amazon Pay) whose pages redirect to the app's bridge URLs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Shop.ViewModels.Api;
using Jaldazo.Shop.ViewModels.ViewModels.Zenloop;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace Jaldazo.Stubs.ShopApi
{
    /// <summary>A payment started at a provider stand-in: approved on its page, then proven at PlaceOrder.</summary>
    public class PaySession
    {
        public string Id, Kind, CartKey, Token;
        public decimal Amount;
        public bool Approved, Processed;
    }

    public partial class Shop
    {
        public Dictionary<string, PaySession> PaySessions = new();
        public List<(int Mark, string Identity)> ZenloopAnswers = new();

        public PaySession NewPaySession(string kind, Req q, decimal amount)
        {
            var s = new PaySession { Id = kind.Substring(0, 3).ToUpperInvariant() + "-" + NextId() + "-" + Guid.NewGuid().ToString("N").Substring(0, 8), Kind = kind, CartKey = q.CartKey, Amount = amount };
            PaySessions[s.Id] = s;
            return s;
        }
    }

    public static partial class Routes
    {
        static string Host(Req q) => "https://" + q.Ctx.Request.Host.Value;

        static void MapOrder(Router r, Shop shop)
        {
            r.Post<ApiOrder>("/Order/GetOrderViewModel", (q, order) => Views.OrderResponse<ApiOrderResponse>(q, order));
            r.Post<ApiOrder>("/Order/AddVariation", (q, order) =>
            {
                Views.Apply(q, order);
                var id = q.QInt("idVariation");
                var amount = q.QInt("amount");
                var v = shop.Variation(id) ?? throw new ApiFailure(404, shop.Text("Error_ProductNotFound", "Dieser Artikel ist nicht mehr verfügbar."));
                var cart = q.Cart;
                var line = cart.Lines.FirstOrDefault(l => l.VariationId == id);
                // amount 0 removes the line; setTotalAmount sets the amount, otherwise it is added.
                var total = amount <= 0 ? 0 : q.QBool("setTotalAmount") || line == null ? amount : line.Amount + amount;
                if (total > v.Stock)
                    throw new ApiFailure(400, v.Stock == 0
                        ? shop.Text("Error_SoldOut", "Dieser Artikel ist leider ausverkauft.")
                        : string.Format(shop.Text("Error_Stock", "Davon sind nur noch {0} Stück verfügbar."), v.Stock));
                if (total > 10)
                    throw new ApiFailure(400, shop.Text("Error_MaxAmount", "Du kannst höchstens 10 Stück eines Artikels bestellen."));
                if (total == 0)
                    cart.Lines.RemoveAll(l => l.VariationId == id);
                else if (line == null)
                    cart.Lines.Add(new CartLine { VariationId = id, Amount = total, GiftWrap = q.QBool("giftWrap"), Engraving = string.IsNullOrEmpty(q.Q("engraving")) ? null : q.Q("engraving") });
                else
                {
                    line.Amount = total;
                    line.GiftWrap = q.QBool("setTotalAmount") ? q.QBool("giftWrap") : q.QBool("giftWrap") || line.GiftWrap;
                }
                return Views.OrderResponse<ApiOrderResponse>(q, null);
            });
            r.Post<ApiOrder>("/Order/AddCoupon", (q, order) =>
            {
                Views.Apply(q, order);
                var user = q.User;
                var coupon = shop.Coupon(q.Q("coupon"));
                var refusal = shop.CouponRefusal(coupon, user);
                if (refusal != null)
                {
                    // Refused: the coupon row shows the code as not added, with the reason as its hint in the cart; the checkout
                    // hides that hint and shows hint rows, so from there the reason is a hint row after the coupon row.
                    var refused = Views.OrderResponse<ApiOrderResponse>(q, null);
                    var rows = refused.ViewModel.OrderPoOrderRows;
                    var row = rows.OfType<ApiCouponInputRowViewModel>().First();
                    row.Code = q.Q("coupon");
                    row.CodeSuccessfullyAdded = false;
                    if (q.QBool("fromCart"))
                        row.Hint = new ApiHintRowViewModel(refusal, null, HintType.Error);
                    else
                        rows.Insert(rows.IndexOf(row) + 1, new ApiHintRowViewModel(refusal, null, HintType.Error) { ShowInCheckout = true });
                    return refused;
                }
                q.Cart.Coupon = coupon.Code;
                q.Cart.PendingCoupon = null;
                return Views.OrderResponse<ApiOrderResponse>(q, null);
            });
            r.Post<ApiOrder>("/Order/RemoveCoupon", (q, order) =>
            {
                Views.Apply(q, order);
                q.Cart.Coupon = q.Cart.PendingCoupon = null;
                return Views.OrderResponse<ApiOrderResponse>(q, null);
            });
            r.Post<ApiOrder>("/Order/AddGiftCard", (q, order) =>
            {
                Views.Apply(q, order);
                var code = q.Q("code").Trim();
                var refusal = !shop.GiftCardBalance.TryGetValue(code, out var balance) ? shop.Text("GiftCard_Unknown", "Diese Geschenkkarte ist uns nicht bekannt.")
                    : balance <= 0 ? shop.Text("GiftCard_Empty", "Das Guthaben dieser Geschenkkarte ist aufgebraucht.")
                    : q.Cart.GiftCards.Contains(code, StringComparer.OrdinalIgnoreCase) ? shop.Text("GiftCard_Twice", "Diese Geschenkkarte ist bereits eingelöst.") : null;
                // Paying with the shop wallet, the card tops up the user's wallet credit instead of paying this order.
                var toWallet = refusal == null && q.User != null && q.Cart.Payment?.StartsWith("VorUeberShopWallet") == true;
                if (toWallet)
                {
                    q.User.Credit += balance;
                    shop.GiftCardBalance[code] = 0;
                }
                else if (refusal == null)
                    q.Cart.GiftCards.Add(code);
                // A refusal is no success, with the reason as a page hint (AddGiftCardPageModel marks the field).
                var response = Views.OrderResponse<ApiOrderResponse>(q, null);
                if (refusal != null)
                {
                    response.Success = false;
                    response.Hints.Add(ApiToastViewModel.LightError(refusal));
                }
                if (toWallet)
                    response.Hints.Add(new ApiToastViewModel(string.Format(shop.Text("GiftCard_ToWallet", "{0} wurden deinem Guthaben gutgeschrieben."), Shop.Money(balance)), null, HintType.Success));
                return response;
            });
            r.Post<ApiOrder>("/Order/GetShippingProviders", (q, order) =>
            {
                Views.Apply(q, order);
                return shop.ShippingOptions(Views.Country(q)).Select(Views.ShippingProvider).ToList();
            });
            r.Post<ApiPlaceOrderData>("/Order/ValidateOrderBeforeBuy", (q, data) =>
            {
                Validate(q, data?.Order);
                return Views.OrderResponse<ApiOrderResponse>(q, null);
            });
            r.Post<ApiPlaceOrderData>("/Order/PlaceOrder", (q, data) =>
            {
                var totals = Validate(q, data?.Order);
                var cart = q.Cart;
                var method = cart.Payment;
                var user = q.User;
                var wallet = method.StartsWith("VorUeberShopWallet");
                if (wallet && user.Credit < totals.ToPay)
                    throw new ApiFailure(402, string.Format(shop.Text("Error_WalletCredit", "Dein Guthaben von {0} reicht nicht für {1}."), Shop.Money(user.Credit), Shop.Money(totals.ToPay)));
                PaySession session = null;
                if (method != Views.SofortMethod && !wallet && totals.ToPay > 0)
                {
                    var proof = Views.PaymentProof(data.PaymentData);
                    session = proof == null ? null : shop.PaySessions.GetValueOrDefault(proof);
                    if (session == null || !session.Approved || session.CartKey != q.CartKey || (session.Kind == "AmazonPay" && !session.Processed))
                        throw new ApiFailure(402, shop.Text("Error_PaymentMissing", "Die Zahlung wurde nicht bestätigt. Bitte versuche es erneut."));
                    if (session.Kind != "PayPalExpress" && session.Amount != totals.ToPay)
                        throw new ApiFailure(409, shop.Text("Error_PaymentAmount", "Dein Warenkorb hat sich geändert. Bitte bezahle erneut."));
                    shop.PaySessions.Remove(session.Id);
                }
                if (wallet)
                    user.Credit -= totals.ToPay;
                var order = shop.Place(user, q.CartKey, cart, totals, Views.AddressOf(user, cart.ShippingAddress), Views.AddressOf(user, cart.BillingAddress));
                // The next cart keeps the payment method: the app keeps its payment data for it after the order and asks the server for the new order.
                q.Cart.Payment = method;
                order.State = method == Views.SofortMethod && totals.ToPay > 0 ? "Offen" : "Bezahlt";
                PaySession sofort = null;
                if (method == Views.SofortMethod && totals.ToPay > 0)
                {
                    sofort = shop.NewPaySession("Sofort", q, totals.ToPay);
                    sofort.Token = order.Id.ToString();
                }
                return Views.PlaceOrderResponse(shop, order, sofort, Host(q));
            });
            r.Post<ZenloopSubmitionModel>("/Order/SubmitZenloopRating", (q, z) =>
            {
                var mark = q.QInt("mark");
                if (mark < 0 || mark > 10)
                    throw new ApiFailure(400, "mark 0..10");
                shop.ZenloopAnswers.Add((mark, q.User?.Email));
                return true;
            });
        }

        /// <summary>What must hold before buying: items in stock, a shipping address that suits the provider, a payment method allowed.</summary>
        static Totals Validate(Req q, ApiOrder posted)
        {
            var shop = q.Shop;
            Views.Apply(q, posted);
            var cart = q.Cart;
            var user = q.NeedUser();
            if (cart.Lines.Count == 0)
                throw new ApiFailure(400, shop.Text("Error_CartEmpty", "Dein Warenkorb ist leer."));
            foreach (var line in cart.Lines)
            {
                var v = shop.Variation(line.VariationId);
                if (v == null || v.Stock < line.Amount)
                    throw new ApiFailure(400, string.Format(shop.Text("Error_StockAtBuy", "{0} ist nicht mehr in dieser Menge verfügbar."), shop.ByVariation[line.VariationId.ToString()].Name));
            }
            cart.ShippingAddress ??= user.DefaultShipping;
            cart.BillingAddress ??= user.DefaultBilling ?? cart.ShippingAddress;
            var shipping = Views.AddressOf(user, cart.ShippingAddress) ?? throw ApiFailure.Field("ShippingAddress", shop.Text("Error_NoAddress", "Bitte gib eine Lieferadresse an."));
            if (Views.AddressOf(user, cart.BillingAddress) is { } bill && !Views.CanBill(bill))
                throw ApiFailure.Field("BillingAddress", shop.Text("Error_BillingAddress", "Eine Packstation oder Filiale kann keine Rechnungsadresse sein."));
            if (string.IsNullOrEmpty(cart.Payment))
                throw ApiFailure.Field("PaymentMethod", shop.Text("Error_NoPayment", "Bitte wähle eine Zahlungsart."));
            if (!shop.Data.PaymentGroups.SelectMany(g => g.Methods).Any(m => Views.Method(m.Method) == cart.Payment))
                throw ApiFailure.Field("PaymentMethod", shop.Text("Error_PaymentNotAllowed", "Diese Zahlungsart ist nicht möglich."));
            var ship = shop.ShippingFor(cart, shipping.CountryCode.ToString());
            if (ship == null)
                throw new ApiFailure(400, shop.Text("Error_NoShipping", "In dieses Land liefern wir leider nicht."));
            cart.Shipping = ship.Type;
            return shop.Compute(cart, user, shipping.CountryCode.ToString());
        }

        static void MapPayments(Router r, Shop shop, WebApplication app)
        {
            // ---- PayPal and PayPal Express: approval page -> InternalSuccessUrl?paymentId&PayerID&token ----
            object PayPal(Req q, ApiOrder order, bool express)
            {
                Views.Apply(q, order);
                var totals = shop.Compute(q.Cart, q.User, Views.Country(q));
                if (q.Cart.Lines.Count == 0) throw new ApiFailure(400, shop.Text("Error_CartEmpty", "Dein Warenkorb ist leer."));
                var s = shop.NewPaySession(express ? "PayPalExpress" : "PayPal", q, totals.ToPay);
                return Views.PayPalCreation(s, Host(q));
            }
            r.Post<ApiOrder>("/Order/GetPaypalCheckoutData", (q, o) => PayPal(q, o, false));
            r.Post<ApiOrder>("/Order/CreatePayPalExpressCheckoutPayment", (q, o) => PayPal(q, o, true));
            r.Post<ApiPaymentPayPalExpressDetailsRequest>("/Order/GetPayPalExpressPaymentDetails", (q, d) =>
            {
                // Express: PayPal's answer sets the payment method; the address stays the user's default.
                var s = shop.PaySessions.GetValueOrDefault(Views.PaymentProof(d?.PaymentData) ?? "");
                if (s == null || !s.Approved) throw new ApiFailure(402, shop.Text("Error_PaymentMissing", "Die Zahlung wurde nicht bestätigt. Bitte versuche es erneut."));
                Views.Apply(q, d.ApiOrder);
                q.Cart.Payment = Views.PayPalMethod;
                return Views.OrderResponse<ApiOrderResponse>(q, null);
            });

            // ---- Telecash (credit card): the app posts hidden fields + card fields to PostUrl; the answer redirects to a bridge ----
            r.Post<ApiOrder>("/Order/GetTelecashCheckoutData", (q, order) =>
            {
                Views.Apply(q, order);
                var totals = shop.Compute(q.Cart, q.User, Views.Country(q));
                var s = shop.NewPaySession("Telecash", q, totals.ToPay);
                return Views.TeleCashForm(s, Host(q));
            });

            // ---- Klarna: Html that forwards to the stand-in's authorize page -> SuccessBridgeUrl?t=token ----
            r.Post<ApiOrder>("/Order/CreateKlarnaPaymentSession", (q, order) =>
            {
                Views.Apply(q, order);
                var totals = shop.Compute(q.Cart, q.User, Views.Country(q));
                var s = shop.NewPaySession("Klarna", q, totals.ToPay);
                return Views.KlarnaCreation(s, Host(q));
            });

            // ---- Amazon Pay: the app's hard-coded CreateAmazonPayCheckoutPayment2 page -> SuccessfulAmazonPayPayment?amazonCheckoutSessionId ----
            r.Post<ApiCreateAmazonPayCheckoutPaymentRequest>("/Order/CreateAmazonPayCheckoutPayment", (q, req) =>
            {
                Views.Apply(q, req?.ApiOrder);
                var s = shop.NewPaySession("AmazonPay", q, shop.Compute(q.Cart, q.User, Views.Country(q)).ToPay);
                return Views.AmazonCreation(s, Host(q));
            });
            r.Post<ApiPaymentAmazonPayDetailsRequest>("/Order/GetAmazonPayPaymentDetails", (q, d) =>
            {
                var s = shop.PaySessions.GetValueOrDefault(Views.PaymentProof(d?.PaymentData) ?? "");
                if (s == null || !s.Approved || (s.CartKey != null && s.CartKey != q.CartKey))
                    throw new ApiFailure(402, shop.Text("Error_PaymentMissing", "Die Zahlung wurde nicht bestätigt. Bitte versuche es erneut."));
                s.CartKey = q.CartKey;
                Views.Apply(q, d.ApiOrder);
                q.Cart.Payment = Views.AmazonMethod;
                return Views.OrderResponse<ApiOrderResponse>(q, null);
            });
            r.Post<ApiProcessAmazonPayOrderRequest>("/Order/ProcessAmazonPayOrder", (q, req) =>
            {
                var totals = Validate(q, req?.OrderPlacement?.Order);
                var s = shop.PaySessions.GetValueOrDefault(Views.PaymentProof(req.OrderPlacement.PaymentData) ?? "");
                if (s == null || !s.Approved) throw new ApiFailure(402, shop.Text("Error_PaymentMissing", "Die Zahlung wurde nicht bestätigt. Bitte versuche es erneut."));
                s.Amount = totals.ToPay;
                return Views.AmazonProcess(s, Host(q));
            });

            // ---- the providers' own pages (stand-ins): each approves its session and redirects to the app's bridge URL ----
            app.MapGet("/StandIn/PayPal/Approve", (HttpContext ctx) =>
            {
                lock (shop)
                {
                    // On PayPal's real approval page the buyer logs in and confirms before being
                    // redirected. In this stub, a single GET that names a known paymentId approves
                    // the session at once, and the PayerID is made up from a hash of the session
                    // id.
                    var s = shop.PaySessions.GetValueOrDefault(ctx.Request.Query["paymentId"].ToString());
                    if (s == null) return Results.Redirect(Host(Req.From(ctx, shop)) + "/Order/PayPalCancel");
                    s.Approved = true;
                    s.Token = "PAYER" + s.Id.GetHashCode().ToString("X");
                    return Results.Redirect($"{Host(Req.From(ctx, shop))}/Order/PayPalSuccess?paymentId={s.Id}&token=EC-{s.Id}&PayerID={s.Token}");
                }
            });
            // A real card gateway checks the card with its issuer before approving. This stub
            // approves the session as soon as Views.CardError finds nothing wrong with the posted
            // fields, and no money moves.
            app.MapPost("/StandIn/Telecash/Connect", async (HttpContext ctx) =>
            {
                var form = await ctx.Request.ReadFormAsync();
                lock (shop)
                {
                    var host = Host(Req.From(ctx, shop));
                    var s = shop.PaySessions.GetValueOrDefault(form["oid"].ToString());
                    var error = s == null ? "Sitzung abgelaufen" : Views.CardError(form["cardnumber"], form["cvm"], form["expmonth"], form["expyear"]);
                    if (error != null)
                        return Results.Redirect($"{host}/Order/TelecashFail?uiError={Uri.EscapeDataString(error)}");
                    s.Approved = true;
                    return Results.Redirect($"{host}/Order/TelecashSuccess?oid={s.Id}");
                }
            });
            app.MapGet("/StandIn/Klarna/Authorize", (HttpContext ctx) =>
            {
                lock (shop)
                {
                    // Klarna's real authorization has the buyer confirm in Klarna's own flow.
                    // Here, any GET that names a known session approves it, with no step by the
                    // buyer.
                    var s = shop.PaySessions.GetValueOrDefault(ctx.Request.Query["session"].ToString());
                    var host = Host(Req.From(ctx, shop));
                    if (s == null) return Results.Redirect(host + "/Order/KlarnaError?error=session");
                    s.Approved = true;
                    s.Token = "KLARNA-" + s.Id;
                    return Results.Redirect($"{host}/Order/KlarnaSuccess?t={s.Token}");
                }
            });
            app.MapGet("/StandIn/Sofort/Pay", (HttpContext ctx) =>
            {
                lock (shop)
                {
                    // A real Sofort transfer has the payer log in to their bank. This stub marks
                    // the matching order paid and drops the session on a single GET, with no bank
                    // step.
                    var s = shop.PaySessions.GetValueOrDefault(ctx.Request.Query["session"].ToString());
                    var host = Host(Req.From(ctx, shop));
                    if (s == null) return Results.Redirect(host + "/Order/SofortCancel");
                    var order = shop.Users.SelectMany(u => u.Orders).FirstOrDefault(o => o.Id.ToString() == s.Token);
                    if (order != null) order.State = "Bezahlt";
                    shop.PaySessions.Remove(s.Id);
                    return Results.Redirect($"{host}/Order/SofortSuccess?order={s.Token}");
                }
            });
            app.MapGet("/Order/CreateAmazonPayCheckoutPayment2", (HttpContext ctx) =>
            {
                lock (shop)
                {
                    var q = Req.From(ctx, shop);
                    var host = Host(q);
                    ApiCreateAmazonPayCheckoutPaymentRequest req = null;
                    try { req = Newtonsoft.Json.JsonConvert.DeserializeObject<ApiCreateAmazonPayCheckoutPaymentRequest>(ctx.Request.Query["rawRequest"].ToString()); } catch { }
                    if (req == null) return Results.Redirect(host + "/Order/CancelAmazonPayPayment?error=request");
                    // The web view sends no API headers: the session is tied to the cart when the details are fetched.
                    var s = shop.NewPaySession("AmazonPay", q, 0);
                    s.CartKey = null;
                    s.Approved = true;
                    return Results.Redirect($"{host}/Order/SuccessfulAmazonPayPayment?amazonCheckoutSessionId={s.Id}");
                }
            });
            app.MapGet("/StandIn/AmazonPay/Process", (HttpContext ctx) =>
            {
                lock (shop)
                {
                    var s = shop.PaySessions.GetValueOrDefault(ctx.Request.Query["session"].ToString());
                    var host = Host(Req.From(ctx, shop));
                    if (s == null) return Results.Redirect(host + "/Order/AmazonPayError");
                    // Real Amazon Pay completes the checkout session with the provider at this
                    // step. This stub only sets the flag that PlaceOrder later requires, and no
                    // charge is made.
                    s.Processed = true;
                    return Results.Redirect($"{host}/Order/AmazonPaySuccess?amazonCheckoutSessionId={s.Id}");
                }
            });
            // Hermes PaketShop finder (stand-in): a list of shops; picking one (?shopid=) goes to the callback URL the app watches for.
            app.MapGet("/StandIn/Hermes", (HttpContext ctx) =>
            {
                var host = Host(Req.From(ctx, shop));
                string Callback(SeedPickupPoint p) => $"{host}/StandIn/HermesCallback?street={Uri.EscapeDataString(p.Street + " " + p.HouseNumber)}&shopid={p.Id}&zip={p.PostCode}&city={Uri.EscapeDataString(p.City)}";
                // The listed shops come from the seed data through Views.Pickups, not from Hermes'
                // own finder.
                var shops = Views.Pickups(shop, "HermesShop", ctx.Request.Query["zip"]).ToList();
                var picked = shops.FirstOrDefault(p => p.Id == ctx.Request.Query["shopid"]);
                if (picked != null) return Results.Redirect(Callback(picked));
                return Results.Content("<html><body>" + string.Concat(shops.Select(p => $"<p><a href=\"{Callback(p)}\">{p.Title}, {p.Street} {p.HouseNumber}, {p.PostCode} {p.City}</a></p>")) + "</body></html>", "text/html");
            });
            app.MapGet("/StandIn/HermesCallback", () => Results.Content("<html><body>ok</body></html>", "text/html"));
            // Bridge URLs the app watches for; should a web view load one anyway, it gets a short page.
            foreach (var bridge in new[] { "PayPalSuccess", "PayPalCancel", "TelecashSuccess", "TelecashFail", "KlarnaSuccess", "KlarnaError", "SofortSuccess", "SofortCancel",
                         "SuccessfulAmazonPayPayment", "CancelAmazonPayPayment", "AmazonPaySuccess", "AmazonPayError" })
                app.MapGet("/Order/" + bridge, () => Results.Content("<html><body>" + bridge + "</body></html>", "text/html"));
        }
    }
}
