// Stands in for Xamarin.Forms' Android activity (FormsAppCompatActivity): loads the Forms application and starts, sleeps and resumes it as the activity's lifecycle goes; shows its pages on each pass of the main loop, a new main page in place of the old one and its modal pages.
using System;
using System.ComponentModel;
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
			application.ModalPopping += Host.OnModalPopping;
			application.PropertyChanged += OnApplicationPropertyChanged;
			MainLoop.Current.Idle += OnIdle;
			if (!started) {
				started = true;
				application.SendStart ();
			}
		}

		void OnApplicationPropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof (Xamarin.Forms.Application.MainPage))
				Host.DropModalPages (application);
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
			if (application != null) {
				application.ModalPopping -= Host.OnModalPopping;
				application.PropertyChanged -= OnApplicationPropertyChanged;
			}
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
