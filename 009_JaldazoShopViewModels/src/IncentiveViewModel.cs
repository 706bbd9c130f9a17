/*
 * A row control that holds an incentive's image URL, manufacturer image URL, text and title. Each
 * setter stores the value and raises a change notification for its property only when the new
 * value differs, so assigning the same value again notifies nobody. The string form is the text
 * alone.
 */
namespace Jaldazo.Shop.ViewModels
{
    public class IncentiveViewModel : RowControlBaseViewModel
    {
        private string _imageUrl;
        private string _manufacturerImageUrl;
        private string _text;
        private string _title;


        public string ImageUrl
        {
            get => _imageUrl;
            set
            {
                // Strings compare by value here, so an equal string from another source counts as
                // unchanged.
                if (_imageUrl != value)
                {
                    _imageUrl = value;
                    RaisePropertyChanged(nameof(ImageUrl));
                }
            }
        }

        public string ManufacturerImageUrl
        {
            get => _manufacturerImageUrl;
            set
            {
                if (_manufacturerImageUrl != value)
                {
                    _manufacturerImageUrl = value;
                    RaisePropertyChanged(nameof(ManufacturerImageUrl));
                }
            }
        }


        public string Text
        {
            get => _text;
            set
            {
                if (_text != value)
                {
                    _text = value;
                    RaisePropertyChanged(nameof(Text));
                }
            }
        }

        public string Title
        {
            get => _title;
            set
            {
                if (_title != value)
                {
                    _title = value;
                    RaisePropertyChanged(nameof(Title));
                }
            }
        }

        public override string ToString()
        {
            // Returns null while Text is unset.
            return Text;
        }
    }
}
