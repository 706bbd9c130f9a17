/*
 * A row view model carrying a hint's text, image URL, hint type and alignment. The parameterless
 * constructor leaves all four at their defaults. The other constructor sets all four, with type
 * and alignment falling back to their Default members when omitted.
 */
using Newtonsoft.Json;

namespace Jaldazo.Shop.ViewModels
{
    public class ApiHintRowViewModel : RowBaseViewModel
    {
        public ApiHintRowViewModel()
        {
        }

        public ApiHintRowViewModel(string text, string imageUrl, HintType hintType = HintType.Default,
             HintAlignment alignment = HintAlignment.Default)
        {
            this.Text = text;
            this.ImageUrl = imageUrl;
            this.Alignment = alignment;
            this.HintType = hintType;
        }

        public string ImageUrl { get; set; }

        public string Text { get; set; }

        public HintAlignment Alignment { get; set; }

        public HintType HintType { get; set; }

        public override string ToString()
        {
            return $"{HintType}: {Text}";
        }
    }
}
