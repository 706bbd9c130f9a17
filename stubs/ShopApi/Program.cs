// Stands in for the shop's web API (https://api.shop.example/): host, JSON the way the app's ApiRequestService speaks it, routes.
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace Jaldazo.Stubs.ShopApi
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var seedPath = Environment.GetEnvironmentVariable("SHOPAPI_SEED") ?? Path.Combine(AppContext.BaseDirectory, "seed.json");
            var shop = new Shop(Seed.Load(seedPath));
            // Some DTOs compute their texts (order state, counts) through the static language service: the seed's texts.
            Jaldazo.Shop.ViewModels.ViewModelBase.LanguageService = new SeedTexts(shop.Data.Texts);

            var builder = WebApplication.CreateBuilder(args);
            builder.Logging.SetMinimumLevel(Microsoft.Extensions.Logging.LogLevel.Warning);
            builder.WebHost.ConfigureKestrel(k =>
            {
                // HTTPS on 443 (SHOPAPI_PORT) with the certificate setup-host.sh made; SHOPAPI_HTTP_PORT adds plain HTTP.
                var cert = Environment.GetEnvironmentVariable("SHOPAPI_CERT") ?? "/etc/shopapi/shopapi.crt";
                var key = Environment.GetEnvironmentVariable("SHOPAPI_KEY") ?? "/etc/shopapi/shopapi.key";
                var port = int.Parse(Environment.GetEnvironmentVariable("SHOPAPI_PORT") ?? "443");
                if (port > 0)
                {
                    var certificate = X509Certificate2.CreateFromPemFile(cert, key);
                    k.ListenLocalhost(port, o => o.UseHttps(certificate));
                }
                var http = Environment.GetEnvironmentVariable("SHOPAPI_HTTP_PORT");
                if (!string.IsNullOrEmpty(http))
                    k.ListenLocalhost(int.Parse(http));
            });
            var app = builder.Build();

            app.Use(async (ctx, next) =>
            {
                // The app's domains end in "/", so every path arrives as "//Product/Search".
                var path = ctx.Request.Path.Value ?? "/";
                while (path.Contains("//")) path = path.Replace("//", "/");
                ctx.Request.Path = path;
                try
                {
                    await next();
                }
                catch (ApiFailure f)
                {
                    await Api.WriteError(ctx, f.Status, f.Message, f.FieldErrors);
                }
                catch (Exception e) when (!ctx.Response.HasStarted)
                {
                    Console.WriteLine("ERROR " + ctx.Request.Path + ": " + e);
                    await Api.WriteError(ctx, 500, shop.Text("Error_Server", "Da ist etwas schiefgelaufen. Bitte versuche es später noch einmal."), null);
                }
            });

            app.UseRouting();
            Routes.Map(app, shop);
            app.MapFallback((HttpContext ctx) => Api.WriteError(ctx, 404, "Not found: " + ctx.Request.Method + " " + ctx.Request.Path, null));
            app.Lifetime.ApplicationStarted.Register(() => Console.WriteLine("ShopApi ready (" + shop.Data.Products.Count + " products)"));
            app.Run();
        }
    }

    public class SeedTexts : Jaldazo.Utils.Base.Services.ILanguageService
    {
        public SeedTexts(System.Collections.Generic.IDictionary<string, string> texts) => Translations = texts;
        public System.Collections.Generic.List<Jaldazo.Utils.Base.Services.AppTranslation> Texts { get; } = new();
        public System.Collections.Generic.IDictionary<string, string> Translations { get; }
        public void ReadTexts(System.Collections.Generic.List<int> languages) { }
        public string GetTranslation(string key) => Translations.TryGetValue(key, out var text) ? text : key;
    }

    /// <summary>An answer the app reads as ApiError (status, UI message, field errors).</summary>
    public class ApiFailure : Exception
    {
        public ApiFailure(int status, string message, System.Collections.Generic.Dictionary<string, string[]> fieldErrors = null) : base(message)
        {
            Status = status;
            FieldErrors = fieldErrors;
        }

        public int Status { get; }
        public System.Collections.Generic.Dictionary<string, string[]> FieldErrors { get; }

        public static ApiFailure Field(string field, string message) =>
            new ApiFailure(400, message, new System.Collections.Generic.Dictionary<string, string[]> { { field, new[] { message } } });
    }

    /// <summary>Newtonsoft in and out, with the settings of the app's ApiRequestService.</summary>
    public static class Api
    {
        // The app posts with TypeNameHandling.Objects; "$type" names the concrete type (payment data, addresses).
        // Only the DTO assemblies' types and generic collections are bound; other names are dropped first.
        static readonly DefaultSerializationBinder Binder = new DefaultSerializationBinder();

        static readonly JsonSerializerSettings ReadSettings = new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.Auto,
            SerializationBinder = Binder,
            MissingMemberHandling = MissingMemberHandling.Ignore,
            Error = (s, e) => { if (e.ErrorContext.Path != null && e.CurrentObject != null) e.ErrorContext.Handled = true; }
        };

        // Written like the app writes: "$type" on objects, so [JsonProperty(ItemTypeNameHandling = All)] lists come back typed.
        public static readonly JsonSerializerSettings WriteSettings = new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.Objects,
            NullValueHandling = NullValueHandling.Ignore,
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore
        };

        public static async Task<T> Body<T>(HttpContext ctx) where T : class
        {
            using var reader = new StreamReader(ctx.Request.Body, Encoding.UTF8);
            var text = await reader.ReadToEndAsync();
            if (string.IsNullOrWhiteSpace(text))
                return null;
            var token = JToken.Parse(text);
            StripUnknownTypes(token);
            return token.ToObject<T>(JsonSerializer.Create(ReadSettings));
        }

        public static async Task<string> Text(HttpContext ctx)
        {
            using var reader = new StreamReader(ctx.Request.Body, Encoding.UTF8);
            return await reader.ReadToEndAsync();
        }

        static void StripUnknownTypes(JToken token)
        {
            if (token is JObject o)
            {
                if (o["$type"] is JValue v && !Allowed(v.Value as string))
                    o.Remove("$type");
                foreach (var p in o.Properties().ToList())
                    StripUnknownTypes(p.Value);
            }
            else if (token is JArray a)
            {
                foreach (var item in a)
                    StripUnknownTypes(item);
            }
        }

        static bool Allowed(string typeName)
        {
            if (string.IsNullOrEmpty(typeName))
                return false;
            try
            {
                var comma = SplitAssembly(typeName);
                var type = Binder.BindToType(comma.Item2, comma.Item1);
                return type != null && !type.IsAbstract && !type.IsInterface
                       && ((type.Namespace ?? "").StartsWith("Jaldazo") || (type.Namespace ?? "").StartsWith("System.Collections"));
            }
            catch
            {
                return false;
            }
        }

        // "Ns.Type`1[[...]], Assembly" -> (type name, assembly name); the comma after the last ']' splits them.
        static Tuple<string, string> SplitAssembly(string name)
        {
            var depth = 0;
            for (var i = 0; i < name.Length; i++)
            {
                if (name[i] == '[') depth++;
                else if (name[i] == ']') depth--;
                else if (name[i] == ',' && depth == 0)
                    return Tuple.Create(name.Substring(0, i).Trim(), name.Substring(i + 1).Trim());
            }
            return Tuple.Create(name, (string)null);
        }

        public static IResult Json(object value) =>
            Results.Content(JsonConvert.SerializeObject(value, WriteSettings), "application/json", Encoding.UTF8);

        /// <summary>An empty 200: the app reads null (CheckVersion: no update needed).</summary>
        public static IResult Empty() => Results.Content("", "application/json");

        public static Task WriteError(HttpContext ctx, int status, string message, System.Collections.Generic.Dictionary<string, string[]> fieldErrors)
        {
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "application/json";
            var error = new Jaldazo.Shop.ViewModels.Api.ApiError
            {
                ExceptionMessage = message,
                UIErrorMessages = new[] { message }
            };
            if (fieldErrors != null)
                error.FieldErrors = fieldErrors;
            return ctx.Response.WriteAsync(JsonConvert.SerializeObject(error, WriteSettings));
        }

        /// <summary>Header-safe JSON (non-ASCII escaped), for User-Info.</summary>
        public static string HeaderJson(object value) =>
            JsonConvert.SerializeObject(value, new JsonSerializerSettings { StringEscapeHandling = StringEscapeHandling.EscapeNonAscii, NullValueHandling = NullValueHandling.Ignore });
    }
}
