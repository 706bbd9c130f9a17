/*
 * A content view that wraps a CarouselView and adds an indicator strip below it, with one
 * IndicatorData per item laid out in a scroll view. When ItemsSource changes, the indicator list
 * is rebuilt, the strip is sized to show at most five bars, and the carousel's current position is
 * marked as selected. As the user swipes, the Scrolled handler scrolls the strip in proportion to
 * the carousel offset, and position changes update the selection and scroll the strip further.
 * MarginIndicator and ContentHeight2 are computed from other properties, so OnSizeAllocated raises
 * change notifications for them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Jaldazo.XamarinApp.Controls;
using Jaldazo.XamarinApp.Extensions;
using CarouselView.FormsPlugin.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Internals;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using static Xamarin.Forms.Grid;
using CarouselViewControl = Xamarin.Forms.CarouselView;

namespace Jaldazo.XamarinApp.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JaldazoCarouselBase : ContentView
    {        
        /// <summary>
        /// Sizes used for the strip. Bar width and padding set the strip's width and scroll
        /// offsets, and IndicatorWidth sets the ratio used while scrolling. With five bars the
        /// visible strip is 5*32 + 4*8 = 192 units wide.
        /// </summary>
        private const int IndicatorBarWidth = 32;
        private const int IndicatorPadding = 8;
        private const int MaxIndicators = 5;
        private const int IndicatorWidth = 40;

        /// <summary>
        /// Both scroll bars are hidden, and Scrolled is hooked so the indicator strip follows the
        /// swipe.
        /// </summary>
        public JaldazoCarouselBase()
        {
            InitializeComponent();
            _carousel.VerticalScrollBarVisibility = ScrollBarVisibility.Never;
            _carousel.HorizontalScrollBarVisibility = ScrollBarVisibility.Never;
            _carousel.Scrolled += _carouselOld_Scrolled;
        }

        /// <summary>
        /// A plain property that raises no change notification. OnItemsSourceChanged replaces it
        /// with a new list, and it becomes the strip's bindable layout source.
        /// </summary>
        public List<IndicatorData> IndicatorDatas { get; set; }

        #region ItemsSource
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(JaldazoCarouselBase), null, propertyChanged:
                (bindable, oldValue, newValue) =>
                {
                    OnItemsSourceChanged(bindable, oldValue, newValue);
                });


        /// <summary>
        /// Builds one fresh IndicatorData per item. A null source counts as zero items, which
        /// leaves an empty list.
        /// </summary>
        private static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = ((JaldazoCarouselBase)bindable);
            var itemSource = control.ItemsSource;
            var count = itemSource?.GetCount() ?? 0;
            control.IndicatorDatas = new List<IndicatorData>();
            for (int i = 0; i < count; i++)
            {
                control.IndicatorDatas.Add(new IndicatorData());
            }

            // The list is rebound on every change, so old selection flags are dropped.
            BindableLayout.SetItemsSource(control._indicatorCollectionView, control.IndicatorDatas);
            // A single item or none needs no indicator, so the strip is hidden.
            if (count <= 1)
            {
                control._indicatorCollectionView.IsVisible = false;
            }                
            else
            {
                control._indicatorCollectionView.IsVisible = true;
            }
            // Example: 3 items give 3*32 + 2*8 = 112. 8 items give 256 + 56 = 312, which is capped
            // at 192, so only five bars show at once and the rest are reached by scrolling.
            if (count > 0)
            {
                var maxAmount = MaxIndicators * IndicatorBarWidth + (MaxIndicators - 1) * IndicatorPadding; // 5 ist die maximale Anzah von "Dots". Mehr als 5 nicht unterstützt
                var amount = (count * IndicatorBarWidth) + ((count - 1) * IndicatorPadding);
                control._scrollView.WidthRequest = Math.Min(amount, maxAmount); // darstellen von maximal 5 dots da sonst zu breit
            }
            else 
            {
                control._scrollView.WidthRequest = 0; 
            }
                      
            // Syncs the selection with wherever the carousel currently sits. An out-of-range
            // position selects the first bar.
            control.SetSelectedIndicator(control._carousel.Position);
        }

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }
        #endregion

        #region ItemTemplate
        public static readonly BindableProperty ItemTemplateProperty =
             BindableProperty.Create(nameof(ItemTemplate), typeof(object), typeof(JaldazoCarouselBase), null, propertyChanged: OnDataTemplateChanged);

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        /// <summary>
        /// Forwards the template straight to the inner carousel. A value that is not a DataTemplate
        /// clears it.
        /// </summary>
        private static void OnDataTemplateChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var carousel = (JaldazoCarouselBase)bindable;
            carousel._carousel.ItemTemplate = newValue as DataTemplate;
        }
        #endregion

        #region ContentHeight
        public static readonly BindableProperty ContentHeightProperty =
          BindableProperty.Create(nameof(ContentHeight), typeof(int), typeof(JaldazoCarouselBase), 0);

        public int ContentHeight
        {
            get { return (int)GetValue(ContentHeightProperty); }
            set { SetValue(ContentHeightProperty, value); }
        }
        #endregion

        #region AllowImageZoom

        public static readonly BindableProperty AllowImageZoomProperty =
            BindableProperty.Create(nameof(AllowImageZoom), typeof(bool), typeof(JaldazoCarouselBase), false);

        public bool AllowImageZoom
        {
            get { return (bool)GetValue(AllowImageZoomProperty); }
            set { SetValue(AllowImageZoomProperty, value); }
        }
        #endregion

        /// <summary>
        /// The default is the bar width, 32.
        /// </summary>
        public static readonly BindableProperty IndicatorMarginTopHeightProperty =
                         BindableProperty.Create(nameof(IndicatorMarginTopHeight), typeof(int), typeof(JaldazoCarouselBase), IndicatorBarWidth);

        public int IndicatorMarginTopHeight
        {
            get { return (int)GetValue(IndicatorMarginTopHeightProperty); }
            set { SetValue(IndicatorMarginTopHeightProperty, value); }
        }
        /// <summary>
        /// Two-way, so a binding can read the current item back. It is only declared here.
        /// </summary>
        public static readonly BindableProperty CurrentItemProperty =
            BindableProperty.Create(nameof(CurrentItem), typeof(object), typeof(JaldazoCarouselBase), null, BindingMode.TwoWay);

        public object CurrentItem
        {
            get { return GetValue(CurrentItemProperty); }
            set { SetValue(CurrentItemProperty, value); }
        }

        /// <summary>
        /// Top margin for the indicator. It is zero before the carousel exists and 24 without zoom.
        /// With zoom it pulls the indicator up. Example: ContentHeight2 600 and carousel width 400
        /// give -(300 - 200 - 24) = -76. ContentHeight2/2 is integer division.
        /// </summary>
        public Thickness MarginIndicator
        {
            get
            {
                if (_carousel == null) return new Thickness(0, 0, 0, 0);

                if (AllowImageZoom == false) return new Thickness(0, 24, 0, 0);

                // width of image at center position of carousel - screenHight = margin negative
                var margin = -(ContentHeight2 / 2 - (_carousel.Width / 2) - 24);

                return new Thickness(0, margin, 0, 0);
            }
        }
        /// <summary>
        /// With zoom the height follows the screen, App.ScreenHeight minus 200. Otherwise it is the
        /// bound ContentHeight.
        /// </summary>
        public int ContentHeight2
        {
            get
            {
                if (!AllowImageZoom) return ContentHeight;

                return App.ScreenHeight - 200;
            }
        }

        public static readonly BindableProperty IsSwipeEnabledProperty =
             BindableProperty.Create(nameof(IsSwipeEnabled), typeof(bool), typeof(JaldazoCarouselBase), true);

        public bool IsSwipeEnabled
        {
            get { return (bool)GetValue(IsSwipeEnabledProperty); }
            set { SetValue(IsSwipeEnabledProperty, value); }
        }

        /// <summary>
        /// Reapplies the strip width with the same formula as OnItemsSourceChanged. When there are
        /// no indicators it leaves the width unchanged.
        /// </summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            var control = this;
            var count = control.IndicatorDatas?.Count ?? 0;
            if (count > 0)
            {
                var maxAmount = MaxIndicators * IndicatorBarWidth + (MaxIndicators - 1) * IndicatorPadding; // 5 ist die maximale Anzah von "Dots". Mehr als 5 nicht unterstützt
                var amount = (count * IndicatorBarWidth) + ((count - 1) * IndicatorPadding);
                control._scrollView.WidthRequest = Math.Min(amount, maxAmount); // darstellen von maximal 5 dots da sonst zu breit
            }
            
            base.OnSizeAllocated(width, height);
            // These two are computed and not bindable, so bindings only re-read them when notified
            // after layout.
            this.OnPropertyChanged("MarginIndicator");
            this.OnPropertyChanged("ContentHeight2");
        }


        /// <summary>
        /// Maps the carousel's horizontal offset onto the strip, with IndicatorWidth units of strip
        /// movement per page width.
        /// </summary>
        private async void _carouselOld_Scrolled(object sender, ItemsViewScrolledEventArgs e)
        {
            var width = _carousel.Width;
            var dotsWidth = IndicatorWidth;
            // Width is a double, so this is a real ratio. For a width of 400 it is 40/400 = 0.1.
            var positionProzent = dotsWidth / width;

            var horizontalPos = e.HorizontalDelta + e.HorizontalOffset;
            // The first three pages do not move the strip. Example: width 400 and offset 1600 give
            // hPos 400 and a strip scroll of 40.
            var hPos = horizontalPos - (width * 3);

            var count = _carousel.ItemsSource?.GetCount() ?? 0;
            // Past the start of the last page the strip is left where it is.
            if (horizontalPos > width * (count - 1))
            {
                // last entry
                return;
            }

            double scollPos = 0;

            // A negative hPos keeps scollPos at 0, so the strip stays at its start.
            if (hPos > 0)
            {
                scollPos = hPos * positionProzent;

            }

            await _scrollView.ScrollToAsync(scollPos, 0, true);
        }
        /// <summary>
        /// Negative positions still reach SetSelectedIndicator, where the first bar is selected,
        /// but they do not scroll the strip.
        /// </summary>
        private void Carousel_PositionChanged(object sender, Xamarin.Forms.PositionChangedEventArgs e)
        {
            SetSelectedIndicator(e.CurrentPosition);
            if (e.CurrentPosition >= 0)
                SetScrollPos(e.CurrentPosition);
        }
        /// <summary>
        /// Selects exactly one bar. It is the bar at the given position, or the first bar when the
        /// position is outside the list.
        /// </summary>
        private void SetSelectedIndicator(int position)
        {
            if (IndicatorDatas == null) return;
            for (int i = 0; i < IndicatorDatas.Count; i++)
            {
                var dataData = IndicatorDatas[i];
                if (i == position) { dataData.Selected = true; continue; }
                if (i == 0)
                {
                    // Catches -1 or a stale position after the list was rebuilt shorter.
                    if (position < 0 || position >= IndicatorDatas.Count) { dataData.Selected = true; continue; }
                }
                dataData.Selected = false;
            }
        }

        /// <summary>
        /// Scrolls only when there are more bars than the five that fit. The strip is animated by
        /// the Scrolled handler and jumps here without animation.
        /// </summary>
        private async void SetScrollPos(int position)
        {
            if ((IndicatorDatas?.Count ?? 0) <= MaxIndicators)
                return;
            // Keeps the selected bar as the fifth visible one. Example: position 6 gives 2*32 +
            // 1*8 = 72. Position 4 gives -8, which is clamped to 0.
            var posY = ((position - (MaxIndicators - 1)) * IndicatorBarWidth) + ((position - (MaxIndicators - 1) - 1) * IndicatorPadding);
            posY = Math.Max(0, posY);
            await _scrollView.ScrollToAsync(posY, 0, false);
        }
    }
}
