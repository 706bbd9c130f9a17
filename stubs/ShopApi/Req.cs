// Stands in for the shop's web API: one request as the app sends it (tokens, device token, language, query) and the route helpers.
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace Jaldazo.Stubs.ShopApi
{
    public class Req
    {
        public HttpContext Ctx;
        public Shop Shop;
        public User User;
        public string DeviceToken;
        public int LanguageId;

        public static Req From(HttpContext ctx, Shop shop)
        {
            var h = ctx.Request.Headers;
            string Header(string name) => h.TryGetValue(name, out var v) && v.Count > 0 ? Uri.UnescapeDataString(v[0]) : null;
            return new Req
            {
                Ctx = ctx,
                Shop = shop,
                User = shop.UserByToken(shop.AuthTokens, Header("Auth-Token")),
                DeviceToken = Header("Device-Token"),
                LanguageId = int.TryParse(Header("LanguageId"), out var l) ? l : 1
            };
        }

        public string Q(string name) => Ctx.Request.Query[name].ToString();
        public bool QBool(string name) => bool.TryParse(Q(name), out var b) && b;
        public int QInt(string name) => int.TryParse(Q(name), out var i) ? i : 0;

        public User NeedUser() => User ?? throw new ApiFailure(401, Shop.Text("Error_NotLoggedIn", "Bitte melde dich an."));

        /// <summary>Carts belong to the user, else to the device (Device-Token header).</summary>
        public string CartKey => User != null ? "u:" + User.Id : "d:" + (DeviceToken ?? "anonymous");

        public Cart Cart => Shop.CartOf(CartKey);

        public System.Collections.Generic.List<int> Wishlist => Shop.WishlistOf(CartKey);

        /// <summary>Tokens and user in the response headers AuthService reads; the device's cart joins the user's.</summary>
        public void SignIn(User user)
        {
            Shop.MergeCart("d:" + (DeviceToken ?? "anonymous"), "u:" + user.Id);
            var (auth, refresh) = Shop.IssueTokens(user);
            User = user;
            Ctx.Response.Headers["Auth-Token"] = auth;
            Ctx.Response.Headers["Refresh-Token"] = refresh;
            SendUser();
        }

        public void SendUser() => Ctx.Response.Headers["User-Info"] = Api.HeaderJson(Views.User(User));
    }

    /// <summary>MapGet/MapPost with the body read as the app's type, one lock over the in-memory shop, the answer as Newtonsoft JSON.</summary>
    public class Router
    {
        readonly WebApplication _app;
        readonly Shop _shop;

        public Router(WebApplication app, Shop shop)
        {
            _app = app;
            _shop = shop;
        }

        IResult Answer(object result) => result as IResult ?? Api.Json(result);

        public void Get(string path, Func<Req, object> handler) =>
            _app.MapGet(path, (HttpContext ctx) =>
            {
                var req = Req.From(ctx, _shop);
                lock (_shop) return Answer(handler(req));
            });

        public void Post(string path, Func<Req, object> handler) =>
            _app.MapPost(path, (HttpContext ctx) =>
            {
                var req = Req.From(ctx, _shop);
                lock (_shop) return Answer(handler(req));
            });

        public void Post<T>(string path, Func<Req, T, object> handler) where T : class =>
            _app.MapPost(path, async (HttpContext ctx) =>
            {
                var body = await Api.Body<T>(ctx);
                var req = Req.From(ctx, _shop);
                lock (_shop) return Answer(handler(req, body));
            });

        public void Raw(string path, Func<HttpContext, Task<IResult>> handler) =>
            _app.Map(path, async (HttpContext ctx) => await (await handler(ctx)).ExecuteAsync(ctx));
    }
}
