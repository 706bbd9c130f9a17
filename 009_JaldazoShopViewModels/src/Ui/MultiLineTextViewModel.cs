/*
 * Row control for text that may be cut to MaxLength characters, with an optional header and line
 * settings.
 */
using Jaldazo.Utils.Extensions;

namespace Jaldazo.Shop.ViewModels.Ui
{
    public class MultiLineTextViewModel : RowControlBaseViewModel
    {

        public int MaxLength { get; set; } = 130;

        public int MaxLines { get; set; }
        public double LineHeightFactor { get; set; } = 1.5d;

        public string Header { get; set; }


        public bool HeaderHidden => HideHeader || string.IsNullOrEmpty(Header);

        public string TextStyle { get; set; }

        public string TruncatedTextOverride { get; set; }

        public string TruncatedText
        {
            get
            {
                // A non-empty override wins. MaxLength -1 returns Text untouched, even if null.
                // Otherwise null becomes "", and text longer than MaxLength goes to Shorten. With
                // the default 130, a 200-character text is shortened and a 100-character one is
                // returned as is.
                if (!string.IsNullOrEmpty(TruncatedTextOverride))
                    return TruncatedTextOverride;

                if(MaxLength == -1)
                {
                    return Text;
                }

                var str = Text ?? "";
                if (str.Length > MaxLength)
                    str = Text.Shorten(MaxLength, false);
                return str;
            }
        }

        public bool HideHeader { get; set; }
        public override bool CanBeAlternate() => true;
    }
}
