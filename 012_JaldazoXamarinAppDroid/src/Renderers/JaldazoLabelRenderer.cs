/*
 * Applies JaldazoLabel.LetterSpacing to the native TextView when an element is attached and
 * whenever that property changes. It does this only when Settings.IsLollipop is true.
 */
using System.ComponentModel;

using Android.Content;
using Android.OS;
using Android.Widget;

using Jaldazo.XamarinApp.Droid.Helper;

using Plugin.CurrentActivity;

using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

using Label = Xamarin.Forms.Label;
using JaldazoLabel = Jaldazo.XamarinApp.Controls.JaldazoLabel;

[assembly: ExportRenderer(typeof(JaldazoLabel), typeof(Jaldazo.XamarinApp.Droid.Renderers.JaldazoLabelRenderer))]

namespace Jaldazo.XamarinApp.Droid.Renderers
{
	public class JaldazoLabelRenderer : LabelRenderer
	{
		/// <summary>
		/// Hides the base Element with a typed view; it is null when the element is not a
		/// JaldazoLabel.
		/// </summary>
		JaldazoLabel Element => base.Element as JaldazoLabel;

		public JaldazoLabelRenderer(Context context) : base(context)
		{
		}

		protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
		{
			base.OnElementChanged(e);

			if (e?.NewElement == null)
			{
				return;
			}

			OnLetterSpacingChanged(Control, Element.LetterSpacing);
		}

		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);

			switch (e?.PropertyName)
			{
				case nameof(Controls.JaldazoLabel.LetterSpacing):
					OnLetterSpacingChanged(Control, Element.LetterSpacing);
					break;
			}
		}

		void OnLetterSpacingChanged(TextView textView, double letterSpacing)
		{
			if (!Settings.IsLollipop)
			{
				return;
			}

			// Android letter spacing is in ems, so the spacing in pixels is divided by the text
			// size in pixels. Example: 4 px of spacing on 40 px text gives 0.1.
			textView.LetterSpacing = letterSpacing.ConvertSpToPx() / textView.TextSize;
		}
	}
}
