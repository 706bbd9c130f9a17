using Android.Graphics.Drawables;
using Android.OS;

using Xamarin.Forms.Platform.Android;

using JaldazoEditor = Jaldazo.XamarinApp.Controls.JaldazoEditor;

namespace Jaldazo.XamarinApp.Droid.Renderers
{
	public partial class JaldazoEditorRenderer
	{
		/// <summary>
		/// Draws the text cursor in the editor's TintColor. The cursor drawable can be set from
		/// Android 10 (API 29); older versions keep the theme's cursor.
		/// </summary>
		void ChangeCursorColor()
		{
			if (Control == null || !(Element is JaldazoEditor editor) || (int)Build.VERSION.SdkInt < 29)
			{
				return;
			}

			Control.TextCursorDrawable = new ColorDrawable(editor.TintColor.ToAndroid());
		}
	}
}
