// Stands in for Xamarin.Forms' Android activity (FormsAppCompatActivity): loads the Forms application and starts, sleeps and resumes it as the activity's lifecycle goes; shows its pages on each pass of the main loop.
using System;
using System.Linq;
using AndroidX.AppCompat.App;

namespace Xamarin.Forms.Platform.Android
{
	public class FormsAppCompatActivity : AppCompatActivity
	{
		Application application;
		bool started, paused;

		/// <summary>Makes the app current and starts it (OnStart), then shows its main page.</summary>
		protected void LoadApplication (Application application)
		{
			this.application = application ?? throw new ArgumentNullException (nameof (application));
			Xamarin.Forms.Application.Current = application;
			MainLoop.Current.Idle += OnIdle;
			if (!started) {
				started = true;
				application.SendStart ();
			}
		}

		void OnIdle (object sender, EventArgs e)
		{
			if (application == null || paused)
				return;
			Host.Update (application, this);
			Window.DecorView.ViewTreeObserver.DispatchOnGlobalLayout ();
		}

		protected override void OnPause ()
		{
			base.OnPause ();
			paused = true;
			application?.SendSleep ();
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			if (paused) {
				paused = false;
				application?.SendResume ();
			}
		}

		protected override void OnDestroy ()
		{
			MainLoop.Current.Idle -= OnIdle;
			base.OnDestroy ();
		}

		/// <summary>Back closes the top modal page, else goes to the page, else leaves the activity.</summary>
		public override void OnBackPressed ()
		{
			var main = application?.MainPage;
			if (main == null) {
				base.OnBackPressed ();
				return;
			}
			if (main.Navigation.ModalStack.Count > 0) {
				var top = main.Navigation.ModalStack.Last ();
				if (!top.SendBackButtonPressed ())
					main.Navigation.PopModalAsync ();
				return;
			}
			if (!main.SendBackButtonPressed ())
				base.OnBackPressed ();
		}
	}
}
