using Android.App;
using Android.OS;

using Com.Solretec;
using Com.Solretec.Config;

using FreshMvvm;

using Jaldazo.XamarinApp.DependencyServices;
using Jaldazo.XamarinApp.Droid.DependencyServices;
using Jaldazo.XamarinApp.Droid.Services;
using Jaldazo.XamarinApp.Services;

using Plugin.CurrentActivity;

using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace Jaldazo.XamarinApp.Droid
{
	/// <summary>
	/// Hosts the Forms app. SplashActivity starts it once StartupWorkflow has registered the app's
	/// services, with the tapped app link (if any) in the "JaldazoAppUrl" extra.
	/// </summary>
	[Activity(Theme = "@style/MainTheme")]
	public class MainActivity : FormsAppCompatActivity
	{
		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			CrossCurrentActivity.Current.Init(this, savedInstanceState);
			Forms.Init(this, savedInstanceState);

			// The platform services the app resolves from FreshIOC; KeyboardService watches this
			// activity's window, so it is made after Forms.Init.
			FreshIOC.Container.Register<IKeyboardService>(new KeyboardService());
			FreshIOC.Container.Register<ISystemNavBarService>(new SystemNavBarService());
			FreshIOC.Container.Register<IStatusBarStyleManager>(new StatusBarStyleManager());

			// The marketing SDK is set up before the app can log in or search; its keys are left
			// out of the code, like the app's other keys.
			Solretec.Setup(new SolretecConfig.Builder()
				.Application(Application)
				.ApplicationCode("YOUR_APPLICATION_CODE")
				.MerchantId("YOUR_MERCHANT_ID")
				.Build());

			var app = new App();
			// The link is queued before the app starts, so OnStart opens it once the default pages
			// are set.
			app.InvokeAppUrl(Intent?.GetStringExtra("JaldazoAppUrl"));
			LoadApplication(app);
		}
	}
}
