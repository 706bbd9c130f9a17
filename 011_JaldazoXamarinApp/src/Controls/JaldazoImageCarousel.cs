using System.Collections;
using FFImageLoading.Forms;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls
{
    /// <summary>
    /// Swipeable carousel of product images (items with an ImageUrl). Each image sits in a
    /// PinchZoom; with AllowImageZoom it can be zoomed, and swiping stops while an image is
    /// zoomed in. A tap on an image runs ItemTappedCommand with that image.
    /// </summary>
    public class JaldazoImageCarousel : ItemTappedContentView
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(JaldazoImageCarousel), null,
                propertyChanged: (b, o, n) => ((JaldazoImageCarousel)b)._carousel.ItemsSource = (IEnumerable)n);

        public static readonly BindableProperty CurrentItemProperty =
            BindableProperty.Create(nameof(CurrentItem), typeof(object), typeof(JaldazoImageCarousel), null, BindingMode.TwoWay,
                propertyChanged: (b, o, n) => ((JaldazoImageCarousel)b)._carousel.CurrentItem = n);

        public static readonly BindableProperty AllowImageZoomProperty =
            BindableProperty.Create(nameof(AllowImageZoom), typeof(bool), typeof(JaldazoImageCarousel), false);

        public static readonly BindableProperty ContentHeightProperty =
            BindableProperty.Create(nameof(ContentHeight), typeof(double), typeof(JaldazoImageCarousel), -1d,
                propertyChanged: (b, o, n) => ((JaldazoImageCarousel)b)._carousel.HeightRequest = (double)n);

        private readonly Xamarin.Forms.CarouselView _carousel;

        public JaldazoImageCarousel()
        {
            _carousel = new Xamarin.Forms.CarouselView
            {
                ItemTemplate = new DataTemplate(CreateItemView),
                HorizontalScrollBarVisibility = ScrollBarVisibility.Never,
            };
            _carousel.CurrentItemChanged += (s, e) => CurrentItem = e.CurrentItem;
            Content = _carousel;
        }

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public object CurrentItem { get => GetValue(CurrentItemProperty); set => SetValue(CurrentItemProperty, value); }
        public bool AllowImageZoom { get => (bool)GetValue(AllowImageZoomProperty); set => SetValue(AllowImageZoomProperty, value); }
        public double ContentHeight { get => (double)GetValue(ContentHeightProperty); set => SetValue(ContentHeightProperty, value); }

        /// <summary>
        /// A pinch has begun: the carousel holds still so the pinch is not taken for a swipe.
        /// </summary>
        public void StartPinching()
        {
            _carousel.IsSwipeEnabled = false;
        }

        /// <summary>
        /// Swiping comes back once the image is at its normal size again.
        /// </summary>
        public void ImageScaleChanged(double scale)
        {
            _carousel.IsSwipeEnabled = scale <= 1;
        }

        private View CreateItemView()
        {
            var image = new CachedImage { Aspect = Aspect.AspectFit };
            image.SetBinding(Image.SourceProperty, "ImageUrl");
            var tap = new TapGestureRecognizer();
            tap.Tapped += Item_Tapped;
            image.GestureRecognizers.Add(tap);
            return new PinchZoom { CarouselView = this, Content = image };
        }
    }
}
