/*
 * Tints the image of a JaldazoIcon. The drawable loaded by the base renderer is kept as
 * _originalImage, and a tinted copy is kept as _tintImage; the previous copy is disposed each time
 * a new one is made. When the source finishes loading or TintColor changes, the copy is rebuilt.
 * UpdateDrawable then shows the original if TintColor is default, or the tinted copy otherwise.
 */
using System.ComponentModel;

using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;

using AndroidX.Core.Graphics.Drawable;

using Jaldazo.XamarinApp.Controls;
using Jaldazo.XamarinApp.Droid.Helper;

using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

using Point = Xamarin.Forms.Point;

[assembly: ExportRenderer(typeof(JaldazoIcon), typeof(Jaldazo.XamarinApp.Droid.Renderers.JaldazoIconRenderer))]

namespace Jaldazo.XamarinApp.Droid.Renderers
{
	public class JaldazoIconRenderer : ImageRenderer
	{
		Drawable _originalImage = null;
		Drawable _tintImage = null;

		public JaldazoIconRenderer(Context context) : base(context)
		{
		}

		protected override void OnElementChanged(ElementChangedEventArgs<Image> e)
		{
			base.OnElementChanged(e);

			// The old tinted copy is released on every element change, including detach.
			_tintImage?.Dispose();
			_tintImage = null;

			if (e?.NewElement == null)
			{
				return;
			}

			if (Control == null)
			{
				return;
			}

			_originalImage = Control.Drawable;
			_tintImage = CreateTintImage();

			UpdateDrawable();
		}

		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);

			if (Control == null)
			{
				return;
			}

			if ((e?.PropertyName == nameof(Image.Source) || e?.PropertyName == nameof(Image.IsLoading))
				&& !Element.IsLoading && Control.Drawable != _tintImage)
			{
				_originalImage = Control.Drawable;
				_tintImage = CreateTintImage();
				UpdateDrawable();
			}

			if (e?.PropertyName == nameof(JaldazoIcon.TintColor))
			{
				_tintImage = CreateTintImage();
				UpdateDrawable();
			}
		}

		Drawable CreateTintImage()
		{
			// Because the previous copy is disposed here, callers must store the returned value in
			// _tintImage.
			_tintImage?.Dispose();
			_tintImage = null;

			if (_originalImage == null) return null;

			if (!(Element is JaldazoIcon xicon)) return null;

			if (xicon.TintColor.IsDefault) return null;

			// Tinting a copy leaves the original untouched, so switching back to the default color
			// can show it unchanged.
			var drawableCopy = JaldazoHelper.GetDrawableCopy(_originalImage);
			var color = xicon.TintColor.ToAndroid();
			DrawableCompat.SetTint(drawableCopy, color);
			return drawableCopy;
		}

		void UpdateDrawable()
		{
			if (_originalImage == null) return;
			if (!(Element is JaldazoIcon xicon)) return;

			if (xicon.TintColor.IsDefault)
			{
				Control.SetImageDrawable(_originalImage);
			}
			else
			{
				// Falls back to the original when no tinted copy could be made.
				Control.SetImageDrawable(_tintImage ?? _originalImage);
			}
		}
	}
}
