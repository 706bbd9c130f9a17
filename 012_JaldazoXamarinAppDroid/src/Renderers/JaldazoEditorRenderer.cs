/*
 * Styles the native editor of a JaldazoEditor with a transparent background, no padding, no extra
 * font padding and a minimum height of 20 dp. It applies the cursor color through
 * ChangeCursorColor when an element is attached and again whenever TintColor changes.
 * OnEditorAction hides the soft keyboard and then runs the editor's ReturnCommand with its
 * parameter.
 */
using System.ComponentModel;

using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;

using Jaldazo.XamarinApp.Droid.Helper;

using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

using JaldazoEditor = Jaldazo.XamarinApp.Controls.JaldazoEditor;

[assembly: ExportRenderer(typeof(JaldazoEditor), typeof(Jaldazo.XamarinApp.Droid.Renderers.JaldazoEditorRenderer))]

namespace Jaldazo.XamarinApp.Droid.Renderers
{
	public partial class JaldazoEditorRenderer : EditorRenderer
	{
		JaldazoEditor _materialEditor;

		public JaldazoEditorRenderer(Context context) : base(context)
		{ }

		protected override void OnElementChanged(ElementChangedEventArgs<Editor> e)
		{
			base.OnElementChanged(e);

			if (e?.NewElement != null) 
			{
				ChangeCursorColor();
				// Stays null if the element is a plain Editor rather than a JaldazoEditor.
				_materialEditor = Element as JaldazoEditor;
				SetControl();
			}
		}

		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);

			if (e?.PropertyName == nameof(JaldazoEditor.TintColor))
			{
				ChangeCursorColor();
			}
		}

		void SetControl()
		{
			// Without a native control there is nothing to style yet.
			if (Control == null)
			{
				return;
			}

			Control.Background = new ColorDrawable(Color.Transparent.ToAndroid());
			Control.SetPadding(0, 0, 0, 0);
			// Turning off font padding, together with zero padding, keeps the text flush with the
			// control's bounds.
			Control.SetIncludeFontPadding(false);
			Control.SetMinimumHeight((int)JaldazoHelper.ConvertDpToPx(20));
		}

		public bool OnEditorAction(TextView v, ImeAction actionId, KeyEvent e)
		{
			// The keyboard is hidden through the window token of whatever view the hosting
			// activity currently has focused.
			var view = (this.Context as Activity).CurrentFocus;

			if (view != null)
			{
				var inputManager = (InputMethodManager)(this.Context as Activity).GetSystemService(Context.InputMethodService);
				inputManager.HideSoftInputFromWindow(view.WindowToken, HideSoftInputFlags.None);
			}

			_materialEditor.ReturnCommand?.Execute(_materialEditor.ReturnCommandParameter);
			// Returning false reports the action as not consumed, so Android's default handling
			// for it still runs.
			return false;
		}
	}
}
