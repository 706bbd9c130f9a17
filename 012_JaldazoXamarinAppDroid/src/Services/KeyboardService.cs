/*
 * Raises KeyboardIsShown and KeyboardIsHidden by watching the global layout passes of the
 * activity's decor view. Each pass checks whether the input method manager is accepting text and
 * compares the result with wasShown. This makes each event fire once per transition rather than on
 * every layout.
 */
using System;

using Android.App;
using Android.Views;
using Android.Views.InputMethods;

using Jaldazo.XamarinApp.Services;

using Xamarin.Forms;

using Android.Content;

namespace Jaldazo.XamarinApp.Droid.Services
{
	public class KeyboardService : IKeyboardService
	{
		InputMethodManager inputMethodManager;

		public event EventHandler KeyboardIsShown;
		public event EventHandler KeyboardIsHidden;

		/// <summary>
		/// Remembers the last reported state; it starts false, so a keyboard that is already open
		/// produces a shown event on the first layout.
		/// </summary>
		bool wasShown = false;

		public KeyboardService()
		{
			GetInputMethodManager();
			SubscribeEvents();
		}

		public void OnGlobalLayout(object sender, EventArgs args)
		{
			GetInputMethodManager();

			if (!wasShown && IsCurrentlyShown())
			{
				KeyboardIsShown?.Invoke(this, EventArgs.Empty);
				wasShown = true;
			}
			else if (wasShown && !IsCurrentlyShown())
			{
				KeyboardIsHidden?.Invoke(this, EventArgs.Empty);
				wasShown = false;
			}
		}

		bool IsCurrentlyShown()
		{
			// Whether the input method is accepting text stands in for whether the keyboard is
			// visible.
			return inputMethodManager.IsAcceptingText;
		}

		void GetInputMethodManager()
		{
			// The manager is fetched again when it is missing or its Java handle has been
			// released.
			if (inputMethodManager == null || inputMethodManager.Handle == IntPtr.Zero)
			{
				inputMethodManager = (InputMethodManager)Android.App.Application.Context.GetSystemService(Context.InputMethodService);
			}
		}

		/// <summary>
		/// Forms.Context must be an Activity when the service is constructed, or the cast throws.
		/// </summary>
		void SubscribeEvents()
		{
			((Activity)Forms.Context)
				.Window
				.DecorView
				.ViewTreeObserver
				.GlobalLayout += OnGlobalLayout;
		}
	}
}
