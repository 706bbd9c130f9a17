/*
 * Label that reads markdown-style links written as [text](target) in RawText. GetText swaps each
 * link's markup for its plain text and reports the links. Each reported link records its text, its
 * target and where that text starts in the returned string. The label does not apply the result
 * itself; a caller must call GetText and use the returned text and links.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls
{
    public class HyperlinkLabel : Label
    {
        public static readonly BindableProperty RawTextProperty =
            BindableProperty.Create(nameof(RawText), typeof(string), typeof(HyperlinkLabel));

        public string RawText
        {
            get => (string)GetValue(RawTextProperty);
            set => SetValue(RawTextProperty, value);
        }

        /// <summary>
        /// Returns null with an empty list when RawText is null. Example: "See [docs](u) now"
        /// becomes "See docs now", with one link ("docs", "u", 4).
        /// </summary>
        public string GetText(out List<HyperlinkLabelLink> links)
        {
            links = new List<HyperlinkLabelLink>();
            if (RawText == null)
                return null;

            // Group 1 is the bracketed text, which holds no ']'; group 2 is the target, which
            // holds no whitespace, '^' or ')'.
            string pattern = "\\[([^]]*)\\]\\(([^\\s^\\)]*)\\)";

            MatchCollection matches = Regex.Matches(RawText, pattern, RegexOptions.IgnoreCase);
            string validText = RawText;
            for (int i = 0; i < matches.Count; i++)
            {
                string fullMatch = matches[i].Groups[0].Value;
                string text = matches[i].Groups[1].Value;
                string link = matches[i].Groups[2].Value;

                // Matches are searched for in the text already rewritten, so Start is an index
                // into the final string. A repeated identical link is found at its next remaining
                // occurrence, because earlier ones have been replaced.
                int linkStart = validText.IndexOf(fullMatch);
                if (linkStart > -1)
                {
                    validText = validText.Substring(0, linkStart) + text + validText.Substring(linkStart + fullMatch.Length);
                    links.Add(new HyperlinkLabelLink(text, link, linkStart));
                }
            }

            return validText;
        }
    }

    public class HyperlinkLabelLink
    {
        internal HyperlinkLabelLink(string text, string link, int start)
        {
            Text = text;
            Link = link;
            Start = start;
        }

        public string Text { get; }
        public string Link { get; }
        public int Start { get; }
    }
}
