// Stands in for the Android host (Mono.Android's Android.App): what the Android head (012) uses of activities, the application and the manifest attributes; Instrumentation is how the launcher runs an activity's lifecycle.
using System;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
	public partial class Activity
	{
		Window window;

		/// <summary>The intent that started this activity.</summary>
		public Intent Intent { get; set; }
		public Window Window => window ?? (window = new Window (this));
		/// <summary>The view that has the input focus, if any.</summary>
		public View CurrentFocus => View.Focused;
		public bool IsFinishing { get; private set; }
		/// <summary>The application this activity runs in.</summary>
		public Application Application => (Application) Android.App.Application.Context;

		public virtual void OnCreate (Bundle savedInstanceState, PersistableBundle persistentState) => OnCreate (savedInstanceState);
		protected virtual void OnCreate (Bundle savedInstanceState) { }
		protected virtual void OnStart () { }
		protected virtual void OnResume () { }
		protected virtual void OnPause () { }
		protected virtual void OnStop () { }
		protected virtual void OnDestroy () { }
		public virtual void OnBackPressed () => Finish ();
		public virtual void Finish () => IsFinishing = true;

		internal void Create (Bundle b) => OnCreate (b);
		internal void Start () => OnStart ();
		internal void Resume () => OnResume ();
		internal void Pause () => OnPause ();
		internal void Stop () => OnStop ();
		internal void Destroy () => OnDestroy ();
	}

	public partial class Application
	{
		static Context context;

		/// <summary>The application's context (one per process).</summary>
		public static Context Context => context ?? (context = new Application ());
	}

	/// <summary>Runs activities as the system does: makes them for an intent and calls their lifecycle.</summary>
	public class Instrumentation
	{
		/// <summary>Raised when an activity or context asks to start another activity.</summary>
		public static event EventHandler<Intent> ActivityStarting;

		/// <summary>The package of the app the launcher runs.</summary>
		public static string PackageName { get; private set; }

		internal static void Starting (object sender, Intent intent) => ActivityStarting?.Invoke (sender, intent);

		public Activity NewActivity (Type type, Intent intent)
		{
			PackageName = PackageName ?? type.Assembly.GetName ().Name.ToLowerInvariant ();
			var a = (Activity) Activator.CreateInstance (type);
			a.Intent = intent;
			return a;
		}

		public void CallActivityOnCreate (Activity activity, Bundle icicle) => activity.Create (icicle);
		public void CallActivityOnStart (Activity activity) => activity.Start ();
		public void CallActivityOnResume (Activity activity) => activity.Resume ();
		public void CallActivityOnPause (Activity activity) => activity.Pause ();
		public void CallActivityOnStop (Activity activity) => activity.Stop ();
		public void CallActivityOnDestroy (Activity activity) => activity.Destroy ();
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public string Theme { get; set; }
		public bool MainLauncher { get; set; }
		public bool NoHistory { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed class IntentFilterAttribute : Attribute
	{
		public IntentFilterAttribute (string[] actions) { Actions = actions; }
		public string[] Actions { get; }
		public string[] Categories { get; set; }
		public string DataScheme { get; set; }
		public string[] DataHosts { get; set; }
		public string DataPathPattern { get; set; }
		public bool AutoVerify { get; set; }
	}
}
