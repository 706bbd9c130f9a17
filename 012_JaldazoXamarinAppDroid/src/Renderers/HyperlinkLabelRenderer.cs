/*
 * Shows a HyperlinkLabel's text in the native TextView and turns given spans of it into tappable
 * links. When the element changes, the PropertyChanged subscription moves to the new element and
 * the text is rebuilt; it is rebuilt again whenever RawText changes. For each link, Linkify
 * searches for the quoted link text. A match filter accepts only the occurrence that starts at the
 * link's recorded offset, and a transform filter replaces the matched text with the link's target.
 */
using System.Collections.Generic;
using System.ComponentModel;

using Android.Content;
using Android.Graphics;
using Android.Text.Method;
using Android.Text.Util;

using Jaldazo.XamarinApp.Controls;

using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

using Java.Util.Regex;

using Label = Xamarin.Forms.Label;
using AView = Android.Views.View;
using Android.Util;
using Java.Lang;

[assembly: ExportRenderer(typeof(HyperlinkLabel), typeof(Jaldazo.XamarinApp.Droid.Renderers.HyperlinkLabelRenderer))]

namespace Jaldazo.XamarinApp.Droid.Renderers
{
	public class HyperlinkLabelRenderer : LabelRenderer
	{
		protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
		{
			base.OnElementChanged(e);

			if (e.NewElement != e.OldElement)
			{
				// Detaching from the old element keeps stale elements from triggering rebuilds on
				// this renderer.
				if (e.OldElement != null) e.OldElement.PropertyChanged -= Element_PropertyChanged;
				if (e.NewElement != null) e.NewElement.PropertyChanged += Element_PropertyChanged;
			}

			SetText();
		}

		private void SetText()
		{
			if (Element is HyperlinkLabel label && label != null)
			{
				var rawtext = label.GetText(out List<HyperlinkLabelLink> links);
				Control.Text = rawtext;

				if (rawtext != null)
				{
                    foreach (HyperlinkLabelLink link in links)
                    {
                        // The link text is quoted before it is compiled, so special characters in it
                        // match literally.
                        var regex = Pattern.Compile(Pattern.Quote(link.Text));
                        // With an empty scheme, the transformed URL is used with no prefix. For
                        // example, in "terms and terms" with Start 10, only the second "terms"
                        // becomes a link.
                        Linkify.AddLinks(Control, regex, "", new CustomMatchFilter(link.Start), new CustomTransformFilter(link.Link));
                        // LinkMovementMethod makes taps on the link spans open them; without it
                        // the spans are drawn but not clickable.
                        Control.MovementMethod = LinkMovementMethod.Instance;
                        Control.SetLinkTextColor(Android.Graphics.Color.Black);
                    }
                }
            }
		}

		private void Element_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == HyperlinkLabel.RawTextProperty.PropertyName) SetText();
        }
    }

	public class CustomTransformFilter : Java.Lang.Object, Linkify.ITransformFilter
	{
		readonly string url;

		public CustomTransformFilter(string url)
		{
			this.url = url;
		}

		/// <summary>
		/// Ignores the matched text and always returns the stored target.
		/// </summary>
		public string TransformUrl(Matcher match, string url) => this.url;
	}

	public class CustomMatchFilter : Java.Lang.Object, Linkify.IMatchFilter
    {
		readonly int start;
		public CustomMatchFilter(int start)
        {
			this.start = start;
        }

		/// <summary>
		/// start is the match's offset in the whole text, so a link text that repeats is linked
		/// only at its own position.
		/// </summary>
		public bool AcceptMatch(ICharSequence s, int start, int end) => start == this.start;
	}
}
