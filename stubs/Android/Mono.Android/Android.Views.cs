// Stands in for the Android host (Mono.Android's Android.Views): views that keep what the code sets, the window, touch and key events, the input method manager.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;

namespace Android.Views
{
	public class View : Java.Lang.Object
	{
		public const string AutofillHintUsername = "username";
		public const string AutofillHintPassword = "password";
		public const string AutofillHintCreditCardNumber = "creditCardNumber";

		static readonly IBinder windowToken = new Binder ();
		IOnTouchListener touchListener;
		ViewTreeObserver observer;

		public View (Context context) { Context = context; }
		protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>The view that has the input focus.</summary>
		internal static View Focused { get; private set; }

		public Context Context { get; }
		public int Width { get; private set; }
		public int Height { get; private set; }
		public int MinimumHeight { get; private set; }
		public int[] Padding { get; private set; } = new int [4];
		public Drawable Background { get; set; }
		public StatusBarVisibility SystemUiVisibility { get; set; }
		public IBinder WindowToken => windowToken;
		public bool IsFocused => Focused == this;
		public ViewTreeObserver ViewTreeObserver => observer ?? (observer = new ViewTreeObserver ());
		public ImportantForAutofill ImportantForAutofill { get; set; }
		/// <summary>What the autofill service is told the view holds (API 26).</summary>
		public string[] AutofillHints { get; private set; }

		/// <summary>
		/// In this stub only the size is kept: the position is dropped and no layout callback runs,
		/// unlike Android's View.layout.
		/// </summary>
		public void Layout (int l, int t, int r, int b)
		{
			Width = r - l;
			Height = b - t;
		}

		public void SetPadding (int left, int top, int right, int bottom) => Padding = new [] { left, top, right, bottom };
		public void SetMinimumHeight (int minHeight) => MinimumHeight = minHeight;
		public void SetAutofillHints (params string[] autofillHints) => AutofillHints = autofillHints;
		/// <summary>
		/// In this stub focus always moves here and the call returns true, even for a view that
		/// Android would refuse because it is not focusable or not visible.
		/// </summary>
		public bool RequestFocus () { Focused = this; return true; }
		public void ClearFocus () { if (Focused == this) Focused = null; }
		public void SetOnTouchListener (IOnTouchListener l) => touchListener = l;

		/// <summary>A touch goes to the listener first, then to the view's own handling.</summary>
		public virtual bool DispatchTouchEvent (MotionEvent e) => touchListener != null && touchListener.OnTouch (this, e) || OnTouchEvent (e);
		public virtual bool OnTouchEvent (MotionEvent e) => false;

		public interface IOnTouchListener : IJavaObject, Java.Interop.IJavaPeerable
		{
			bool OnTouch (View v, MotionEvent e);
		}
	}

	public class ViewGroup : View
	{
		public ViewGroup (Context context) : base (context) { }
		protected ViewGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public IList<View> Children { get; } = new List<View> ();

		/// <summary>The child at the index, or null past the children.</summary>
		public View GetChildAt (int index) => index >= 0 && index < Children.Count ? Children [index] : null;

		public virtual bool OnInterceptTouchEvent (MotionEvent ev) => false;

		/// <summary>
		/// Unlike Android, this stub never passes a touch to Children: the event goes either to the
		/// group's own OnTouchEvent or to View's listener path.
		/// </summary>
		public override bool DispatchTouchEvent (MotionEvent e) => OnInterceptTouchEvent (e) ? OnTouchEvent (e) : base.DispatchTouchEvent (e);
	}

	public sealed class ViewTreeObserver : Java.Lang.Object
	{
		public event EventHandler GlobalLayout;

		/// <summary>Called after each layout pass of the window.</summary>
		public void DispatchOnGlobalLayout () => GlobalLayout?.Invoke (this, EventArgs.Empty);
	}

	public sealed class Window : Java.Lang.Object
	{
		internal Window (Context context) { DecorView = new ViewGroup (context); }

		public View DecorView { get; }
		public WindowManagerFlags Flags { get; private set; }
		public int StatusBarColor { get; private set; }

		public void AddFlags (WindowManagerFlags flags) => Flags |= flags;
		public void ClearFlags (WindowManagerFlags flags) => Flags &= ~flags;
		public void SetStatusBarColor (Android.Graphics.Color color) => StatusBarColor = color;
	}

	[Flags]
	public enum WindowManagerFlags
	{
		TranslucentStatus = 0x4000000,
		DrawsSystemBarBackgrounds = unchecked ((int) 0x80000000),
	}

	[Flags]
	public enum StatusBarVisibility { Visible = 0 }

	public enum ImportantForAutofill { Auto = 0, Yes = 1 }

	[Flags]
	public enum SystemUiFlags { LightStatusBar = 0x2000 }

	public enum MotionEventActions { Down = 0, Up = 1, Move = 2 }

	public sealed class MotionEvent : Java.Lang.Object
	{
		readonly float x, y;
		MotionEvent (MotionEventActions action, float x, float y) { Action = action; this.x = x; this.y = y; }

		public MotionEventActions Action { get; }
		public float GetX () => x;
		public float GetY () => y;

		public static MotionEvent Obtain (long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState) => new MotionEvent (action, x, y);
	}

	public sealed class KeyEvent : Java.Lang.Object { }
}

namespace Android.Views.InputMethods
{
	public sealed class InputMethodManager : Java.Lang.Object
	{
		/// <summary>The keyboard is up while an edit text has the focus.</summary>
		public bool IsAcceptingText => View.Focused is Android.Widget.EditText;

		/// <summary>
		/// The window token and flags are ignored in this stub, and the focused view loses its
		/// focus; Android's hideSoftInputFromWindow hides the keyboard without clearing focus.
		/// </summary>
		public bool HideSoftInputFromWindow (IBinder windowToken, HideSoftInputFlags flags)
		{
			var shown = IsAcceptingText;
			View.Focused?.ClearFocus ();
			return shown;
		}
	}

	[Flags]
	public enum HideSoftInputFlags { None = 0 }

	public enum ImeAction { None = 1, Go = 2, Search = 3, Send = 4, Next = 5, Done = 6 }
}
