// Stands in for the Android host (Mono.Android's Android.Content): what the Android head (012) uses of contexts and intents.
using System;
using System.Collections.Generic;
using Android.Content.Res;
using Android.Views.InputMethods;

namespace Android.Content
{
	public abstract partial class Context
	{
		public const string InputMethodService = "input_method";
		public const string TelephonyService = "phone";
		static InputMethodManager inputMethodManager;
		static ContentResolver contentResolver;

		/// <summary>The app's package: as Xamarin.Android names it by default, its launcher assembly's name in lower case.</summary>
		public virtual string PackageName => Android.App.Instrumentation.PackageName;
		public virtual Resources Resources => Resources.System;
		public virtual ContentResolver ContentResolver => contentResolver ?? (contentResolver = new ContentResolver ());

		/// <summary>The system service by its name; the host has the input method and telephony managers.</summary>
		public virtual Java.Lang.Object GetSystemService (string name)
			=> name == InputMethodService ? inputMethodManager ?? (inputMethodManager = new InputMethodManager ())
				: name == TelephonyService ? new Android.Telephony.TelephonyManager () : null;

		/// <summary>Asks the system (the launcher) to start the activity the intent names.</summary>
		public virtual void StartActivity (Intent intent) => Android.App.Instrumentation.Starting (this, intent);
	}

	public class ContentResolver : Java.Lang.Object { }

	public partial class Intent
	{
		public const string ActionView = "android.intent.action.VIEW";
		readonly Dictionary<string, string> extras = new Dictionary<string, string> ();

		public Intent (Context packageContext, Type type) { Component = type; }
		public Intent (string action, Android.Net.Uri uri) { Action = action; Data = uri; }

		/// <summary>The activity class the intent starts (an explicit intent).</summary>
		public Type Component { get; set; }
		public string Action { get; set; }
		public Android.Net.Uri Data { get; set; }

		public Intent PutExtra (string name, string value)
		{
			extras [name] = value;
			return this;
		}

		public string GetStringExtra (string name) => extras.TryGetValue (name, out var v) ? v : null;
	}
}
