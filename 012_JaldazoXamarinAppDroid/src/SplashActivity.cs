/*
 * Launcher activity that is also opened by https links to /User/NewPassword on the listed hosts.
 * On each resume it starts the app startup workflow in the Live environment. It then opens
 * MainActivity, passing the incoming link URI as the extra "JaldazoAppUrl", which is null for a
 * normal launch. NoHistory drops this activity from the back stack once the user leaves it.
 */
using Android.App;
using Android.OS;

using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Enums;
using AndroidX.AppCompat.App;

namespace Jaldazo.XamarinApp.Droid
{
	[Activity(
		Theme = "@style/MyTheme.Splash",
		MainLauncher = true,
		NoHistory = true)]
	[IntentFilter(
		new[] { "android.intent.action.VIEW" },
		DataScheme = "https",
		DataHosts = new[] { "apiv1.shop.example", "api-v1.shop.example", "shop.example" },
		DataPathPattern = "/User/NewPassword",
		Categories = new[] { "android.intent.category.DEFAULT", "android.intent.category.BROWSABLE" },
		AutoVerify = true)]
	public class SplashActivity : AppCompatActivity
	{
		static readonly string Tag = "X:" + typeof(SplashActivity).Name;

		public override void OnCreate(Bundle savedInstanceState, PersistableBundle persistentState)
		{
			base.OnCreate(savedInstanceState, persistentState);
		}

		protected override void OnResume()
		{
			base.OnResume();

			// This runs on every resume, not only when the activity is first created.
			StartupWorkflow.Instance.Start(new AndroidArchitectureSpecific(), EAppEnvironment.Live);

			var intent = new Android.Content.Intent(Android.App.Application.Context, typeof(MainActivity));
			intent = intent.PutExtra("JaldazoAppUrl", this.Intent?.Data?.ToString());
			StartActivity(intent);
		}

		// The empty override makes the back button do nothing while the splash is shown.
		public override void OnBackPressed()
		{
		}
	}
}
