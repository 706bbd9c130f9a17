using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Java.Interop;
using Jaldazo.Shop.ViewModels.Api;
using Jaldazo.XamarinApp.Services;
using Xunit;

namespace Jaldazo.App.Tests
{
	/// <summary>The app's jobs through the running program (SplashActivity -> StartupWorkflow -> MainActivity -> App
	/// on the host stand-in), against the shop API replacement, driven as the launcher's user drives it.</summary>
	[Collection ("app")]
	public class AppJobTests
	{
		readonly AppFixture app;

		public AppJobTests (AppFixture app) => this.app = app;

		/// <summary>After the placeholder splash the app shows its splash page with the server's
		/// start data loaded: login, register and guest.</summary>
		[Fact]
		public void The_start_shows_the_splash_page_with_login_register_and_guest ()
		{
			app.WaitFor ("=== (?!JaldazoXamarinSplashPage)");
			var pages = Regex.Matches (app.Output, "=== (\\w+)").Select (m => m.Groups [1].Value).Distinct ().ToList ();
			Assert.Equal (new [] { "JaldazoXamarinSplashPage", "SplashPage" }, pages.Take (2));
			var splash = app.Output.Substring (app.Output.IndexOf ("=== SplashPage"));
			Assert.Matches ("button: Log in\\n.*button: Create new account\\n.*button: Continue without account", splash);
		}

		/// <summary>The app's ApiDataService, built as StartupWorkflow builds it, reaches the
		/// replacement at https://api.shop.example/ and gets the shop data.</summary>
		[Fact]
		public async Task The_api_service_gets_the_shop_data_from_the_shop_domain ()
		{
			app.WaitFor ("=== (?!JaldazoXamarinSplashPage)");
			var api = new ApiDataService ("api.shop.example/", 1, true, null);
			var data = await api.GetShopData (new ApiOrder ());
			Assert.Contains (data.Menu, m => m.Text == "Damendüfte");
			Assert.NotEmpty (data.ApiShopConfiguration.PaymentGroups);
			Assert.Null (await api.CheckVersion (5));
		}

		/// <summary>Logging in sets the SDK contact and logging out clears it; a search and a
		/// product view reach the predict API, as the stand-in's Java side sees them.</summary>
		[Fact]
		public void Login_search_product_view_and_logout_reach_the_marketing_sdk ()
		{
			app.LogIn ();
			Assert.Equal ("1001", SolretecJavaSide.State ["contactFieldValue"]);

			app.Tab (2, "entry: .Search products");
			app.Type ("entry: .Search products", "Sauvage");
			app.Tap ("entry: \"Sauvage\"");
			app.WaitFor ("=== ProductListPage");
			app.Tap ("Sauvage");
			app.WaitFor ("=== ProductDetailPage");
			var predict = (JavaSideObject) SolretecJavaSide.State ["predict"];
			Assert.Contains ("Sauvage", (List<string>) predict.Fields ["searchTerms"]);
			Assert.NotEmpty ((List<string>) predict.Fields ["itemViews"]);

			app.LogOut ();
			Assert.False (SolretecJavaSide.State.ContainsKey ("contactFieldValue"));
			Assert.Contains (JavaSide.Log, l => l == "Solretec: clearContact()");
		}

		/// <summary>The dashboard shows the server's CMS rows: teasers and product sliders.</summary>
		[Fact]
		public void The_dashboard_shows_the_servers_rows ()
		{
			var screen = app.Tab (1, "=== DashboardPage(.|\\n)*Phantom");
			Assert.Matches ("Sale: bis zu 30 % reduziert(.|\n)*Paco Rabanne\nPhantom\n64,95 €", screen);
		}

		/// <summary>A product opened from the dashboard goes into the cart, which shows it with the totals.</summary>
		[Fact]
		public void A_product_detail_adds_to_the_cart ()
		{
			Assert.Matches ("Nivea Soft(.|\n)*Gesamtsumme", app.AddToCart ("Nivea Soft"));
		}

		/// <summary>A coupon redeemed on the cart takes its discount off; removed, the code can be entered again.</summary>
		[Fact]
		public void A_coupon_is_redeemed_and_removed_on_the_cart ()
		{
			app.AddToCart ("Chance Eau Tendre");
			app.Tap ("image: arrow_down");
			app.Type ("entry: .Discount code", "FUENF");
			app.Tap ("button: Redeem");
			app.WaitFor ("Gutschein\n  -5,00 €");
			app.Tap ("button: Remove");
			app.WaitFor ("entry: .Discount code");
		}

		/// <summary>A product put on the wishlist from its detail page shows on the wishlist tab.</summary>
		[Fact]
		public void A_product_detail_adds_to_the_wishlist ()
		{
			app.LogIn ();
			app.Tab (1, "=== DashboardPage(.|\\n)*Chance Eau Tendre");
			app.Tap ("(?m)^Chance Eau Tendre");
			app.WaitFor ("=== ProductDetailPage(.|\\n)*Chance Eau Tendre");
			app.Tap ("image: wishlist");
			app.Tab (3, "=== WishlistPage(.|\\n)*Chance\\n");
		}

		/// <summary>The product page's line name lists the line's products (one here, alone in its row).</summary>
		[Fact]
		public void A_products_line_name_lists_the_line ()
		{
			app.Tab (1, "=== DashboardPage(.|\\n)*Chance Eau Tendre");
			app.Tap ("(?m)^Chance Eau Tendre");
			app.Tap ("(?m)^\\[\\d+\\] Chance$");
			app.WaitFor ("=== ProductListHeaderPage(.|\\n)*Chance Eau Tendre");
		}

		/// <summary>A second size chosen from the product's "+2 more" goes into the cart; a rating with no
		/// stars shows why the server refused it.</summary>
		[Fact]
		public void A_second_size_goes_into_the_cart_and_a_rating_without_stars_shows_the_refusal ()
		{
			app.LogIn ();
			app.Tab (1, "=== DashboardPage(.|\\n)*My Way");
			app.Tap ("(?m)^My Way");
			app.Tap ("\\+2 more");
			app.Tap ("(?m)^  50 ml \\|");
			app.WaitFor ("=== ProductDetailPage(.|\\n)*\n50 ml \\| 169,90");
			app.Tap ("button: Add to cart");
			app.Tap ("(?m)^  \\(2\\)");
			app.Tap ("button: Write a review");
			app.Tap ("button: Submit rating");
			app.WaitFor ("=== ErrorOverlayPopup(.|\\n)*Bitte vergib 1 bis 5 Sterne");
			app.Tap ("button: OK");
			app.Tab (4, "=== CartPage(.|\\n)*My Way My Way 50 ml");
		}

		/// <summary>Checkout: a new address shows on the checkout page; PayPal's approval page returns to the app,
		/// which places the order and thanks; the cart is then empty and the checkout keeps PayPal.</summary>
		[Fact]
		public void Checkout_with_a_new_address_and_paypal_places_the_order ()
		{
			app.LogIn ();
			app.AddToCart ("Nivea Creme");
			app.Tap ("button: To checkout");
			app.WaitFor ("=== CheckoutPage");
			app.Tap ("(?m)^  Add address");
			app.WaitFor ("=== AddAddressPage");
			foreach (var (field, text) in new [] { ("First name", "Erika"), ("Last name", "Muster"), ("Street", "Hauptstr"), ("No", "1"), ("Postcode", "10115"), ("City", "Berlin") })
				app.Type ("entry: ." + field, text);
			app.Tap ("button: Save address");
			app.WaitFor ("=== CheckoutPage(.|\\n)*Add address\\n.*Hauptstr 1, 10115 Berlin");
			// The product card's "more" (the last one, after the shipping row's) opens the cart's popup on the checkout too.
			var more = Regex.Matches (app.Screen, @"\[(\d+)\] image: more").Last ().Groups [1].Value;
			app.Tap ("\\[" + more + "\\] image: more");
			app.WaitFor ("=== ProductCardMoreInfoPopup(.|\\n)*Move to wishlist");
			app.Tap ("button: Cancel");
			app.Tap ("(?m)^  Payment method");
			app.WaitFor ("=== ChoosePaymentMethodPage");
			app.Tap ("(?m)^  PayPal");
			app.WaitFor ("=== CheckoutPage(.|\\n)*PayPal");
			app.Tap ("button: Continue to payment");
			app.WaitFor ("=== CheckoutThankyouPage(.|\\n)*We have received your order");
			app.Tap ("button: Back to the shop");
			app.Tab (4, "=== CheckoutPage(.|\\n)*Payment\\n.*\\n  PayPal\\n");
			app.Tap ("button: Back to cart");
			app.WaitFor ("=== CartPage(.|\\n)*Your cart is empty");
		}

		/// <summary>The country chooser, pushed onto the new-address form's modal page, returns to the form
		/// with the country chosen (it closed the whole form).</summary>
		[Fact]
		public void The_address_forms_country_chooser_returns_to_the_form ()
		{
			app.LogIn ();
			app.Tap ("(?m)^  My addresses");
			app.Tap ("button: Add new address");
			app.Type ("entry: .First name", "Max");
			app.Tap ("(?m)^  Country");
			app.Tap ("(?m)^  AT");
			app.Tap ("button: Apply");
			app.WaitFor ("=== AddAddressPage(.|\n)*entry: \"Max\"(.|\n)*Country\n  AT\n");
		}

		/// <summary>Deleting the account, pushed onto personal data's modal page, closes both pages and ends
		/// on the splash page (the second close popped an empty modal stack and showed an error).</summary>
		[Fact]
		public void Deleting_the_account_ends_on_the_splash_page ()
		{
			if (Regex.IsMatch (app.Tab (5, "=== AccountPage"), "Log out"))
				app.LogOut ();
			app.Tab (5, "=== AccountPage");
			app.Tap ("button: Log in");
			app.Tap ("(?m)^  Register$");
			app.Tap ("(?m)^  Ms");
			foreach (var (field, text) in new [] { ("First name", "Lea"), ("Last name", "Weg"), ("Email address", "lea@shop.example"), ("Password", "Geheim123!") })
				app.Type ("entry: ." + field, text);
			app.Tap ("button: Create account");
			app.Tab (5, "Hello\nLea");
			app.Tap ("(?m)^  Personal data");
			app.Tap ("(?m)button: Delete account$");
			app.Tap ("(?m)^  The account is of no use to me");
			app.Tap ("button: Delete account permanently");
			app.WaitFor ("=== SplashPage");
		}

		/// <summary>A sent contact request's confirmation takes the form's place, so its Back goes to the
		/// contact page, not back to the filled form, which would send the request again.</summary>
		[Fact]
		public void A_sent_contact_request_goes_back_to_the_contact_page ()
		{
			app.Tab (5, "=== AccountPage");
			app.Tap ("(?m)button: Contact$");
			app.Tap ("button: Contact form");
			foreach (var (field, text) in new [] { ("entry: .Name", "Lea Weg"), ("entry: .Email address", "lea@shop.example"), ("entry: .Subject", "Proben"), ("editor: .Your message", "Gibt es Proben?") })
				app.Type (field, text);
			app.Tap ("button: Send request");
			app.Tap ("button: Back");
			app.WaitFor ("=== AccountContactPage");
		}

		/// <summary>Password forgotten: the app asks for the reset mail; its link, opened as an app link, starts the
		/// app on the new-password step, which sets the password and goes on to the dashboard.</summary>
		[Fact]
		public async Task Password_forgotten_mails_the_link_that_opens_the_new_password_step ()
		{
			if (Regex.IsMatch (app.Tab (5, "=== AccountPage"), "Log out"))
				app.LogOut ();
			app.Tab (5, "=== AccountPage");
			app.Tap ("button: Log in");
			app.Tap ("button: Forgot your password");
			app.Type ("entry: .Email address", "demo@shop.example");
			app.Tap ("button: Reset password");
			app.WaitFor ("=== CheckYourMailAccountPage");
			var mail = await new System.Net.Http.HttpClient ().GetStringAsync ("https://api.shop.example/Mail/Outbox?email=demo@shop.example");
			var link = Regex.Matches (mail, "https://shop.example/User/NewPassword[^\"]*").Last ().Value;
			app.Launch (link, "=== Step2PasswordForgottenPage(.|\n)*entry: .New password", "type 1 Demo1234!", "entry: \"\\*+\"", "tap 5", "=== DashboardPage");
		}
	}
}
