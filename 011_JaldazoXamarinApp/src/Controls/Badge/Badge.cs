/*
 * Shows a short text in a rounded frame that hides itself while the text is null or empty. All
 * four bindable properties share one change handler, Update, which copies every current value onto
 * the inner label, so any change refreshes the whole badge.
 */
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls.Badge
{
    /// <summary>
    /// A small round badge with a text, e.g. the number of active filters; hidden while the text
    /// is empty.
    /// </summary>
    public class Badge : Frame
    {
        public static readonly BindableProperty BadgeTextProperty = BindableProperty.Create(nameof(BadgeText), typeof(string), typeof(Badge), null, propertyChanged: Update);
        public static readonly BindableProperty BadgeTextColorProperty = BindableProperty.Create(nameof(BadgeTextColor), typeof(Color), typeof(Badge), Color.White, propertyChanged: Update);
        public static readonly BindableProperty BadgeFontFamilyProperty = BindableProperty.Create(nameof(BadgeFontFamily), typeof(string), typeof(Badge), null, propertyChanged: Update);
        public static readonly BindableProperty BadgeFontSizeProperty = BindableProperty.Create(nameof(BadgeFontSize), typeof(double), typeof(Badge), 10d, propertyChanged: Update);

        private readonly Label _label = new Label { HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center };

        public Badge()
        {
            // A corner radius of 9 is half the minimum height of 18, so the ends of the badge are
            // fully rounded.
            Padding = new Thickness(6, 2);
            CornerRadius = 9;
            MinimumHeightRequest = 18;
            MinimumWidthRequest = 18;
            HorizontalOptions = LayoutOptions.Start;
            Content = _label;
            // Change handlers run only when a value changes, so this call applies the defaults
            // (white text, size 10, hidden) at construction.
            Update(this, null, null);
        }

        public string BadgeText { get => (string)GetValue(BadgeTextProperty); set => SetValue(BadgeTextProperty, value); }
        public Color BadgeTextColor { get => (Color)GetValue(BadgeTextColorProperty); set => SetValue(BadgeTextColorProperty, value); }
        public string BadgeFontFamily { get => (string)GetValue(BadgeFontFamilyProperty); set => SetValue(BadgeFontFamilyProperty, value); }
        public double BadgeFontSize { get => (double)GetValue(BadgeFontSizeProperty); set => SetValue(BadgeFontSizeProperty, value); }

        /// <summary>
        /// Ignores oldValue and newValue and reads all four properties, which is why the
        /// constructor can call it with nulls.
        /// </summary>
        private static void Update(BindableObject bindable, object oldValue, object newValue)
        {
            var badge = (Badge)bindable;
            badge._label.Text = badge.BadgeText;
            badge._label.TextColor = badge.BadgeTextColor;
            badge._label.FontFamily = badge.BadgeFontFamily;
            badge._label.FontSize = badge.BadgeFontSize;
            badge.IsVisible = !string.IsNullOrEmpty(badge.BadgeText);
        }
    }
}
