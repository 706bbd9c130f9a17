/*
 * Shows a star rating as one image whose name is built from Size and from Rating rounded to a
 * whole star. The constructor and each change to either bindable property run UpdateView.
 * UpdateView first sets the grid row height and column width for the size, then picks the image.
 * With the defaults of 0 and "small", the image is stars_small_0.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JaldazoStarRatingControl : ContentView
    {
        public static readonly BindableProperty RatingProperty = BindableProperty.Create("Rating", typeof(decimal), typeof(decimal), 0.0m);
        public static readonly BindableProperty SizeProperty = BindableProperty.Create("Size", typeof(string), typeof(string), "small");

        public decimal Rating
        {
            get { return (decimal)GetValue(RatingProperty); }
            set { SetValue(RatingProperty, value); }
        }
        public string Size
        {
            get { return (string)GetValue(SizeProperty); }
            set { SetValue(SizeProperty, value); }
        }

        public JaldazoStarRatingControl()
        {
            InitializeComponent();
            UpdateView();
        }


        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // Changes to any other property are ignored, so only Rating or Size changes rebuild
            // the image.
            if (propertyName == RatingProperty.PropertyName ||
                propertyName == SizeProperty.PropertyName)
            {
                UpdateView();
            }
        }


        private void UpdateView()
        {
            // A Size outside these four cases leaves the row height and column width as they were,
            // but still names an image with that size.
            switch (Size)
            {
                case "thumb":
                    RowHeight.Height = 12;
                    ColumnWidth1.Width = 60;
                    break;
                case "small":
                    RowHeight.Height = 12;
                    ColumnWidth1.Width = 68;
                    break;
                case "large":
                    RowHeight.Height = 16;
                    ColumnWidth1.Width = 96;
                    break;
                case "xl":
                    RowHeight.Height = 32;
                    ColumnWidth1.Width = 173;
                    break;
            }

            var source = "stars_" + Size + "_";
            // Rounds to the nearest whole star with halves going up: 2.49 gives 2, 2.5 gives 3,
            // negative ratings give 0, and anything from 4.5 up gives 5.
            if (Rating < .5m)
            {
                source += "0";

            }
            else if (Rating >= .5m && Rating < 1.5m)
            {
                source += "1";
            }
            else if (Rating >= 1.5m && Rating < 2.5m)
            {
                source += "2";
            }
            else if (Rating >= 2.5m && Rating < 3.5m)
            {
                source += "3";
            }
            else if (Rating >= 3.5m && Rating < 4.5m)
            {
                source += "4";
            }
            else
            {
                source += "5";
            }

            Star1.Source = source;
        }
    }
}
