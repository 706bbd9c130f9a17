/*
 * Declares attached badge properties that a page or any other BindableObject can carry, each with
 * the static Get and Set pair that XAML needs to use it as an attribute. None of them has a change
 * handler, so nothing here reacts to a new value; the values are only stored on the object for
 * whatever reads them.
 */
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls.Badge
{
    /// <summary>
    /// Badge settings of a page shown as a tab (text, colour, font, position, margin), attached to
    /// the page; the tab bar of the platform draws the badge from them.
    /// </summary>
    public static class TabBadge
    {
        /// <summary>
        /// Defaults: no text, the platform's default colour and font, the top right position and a
        /// zero margin.
        /// </summary>
        public static readonly BindableProperty BadgeTextProperty = BindableProperty.CreateAttached("BadgeText", typeof(string), typeof(TabBadge), null);
        public static readonly BindableProperty BadgeColorProperty = BindableProperty.CreateAttached("BadgeColor", typeof(Color), typeof(TabBadge), Color.Default);
        public static readonly BindableProperty BadgeFontProperty = BindableProperty.CreateAttached("BadgeFont", typeof(Font), typeof(TabBadge), Font.Default);
        public static readonly BindableProperty BadgePositionProperty = BindableProperty.CreateAttached("BadgePosition", typeof(BadgePosition), typeof(TabBadge), BadgePosition.PositionTopRight);
        /// <summary>
        /// default(Thickness) is zero on all four sides, so the badge sits exactly at its position
        /// until a margin is set.
        /// </summary>
        public static readonly BindableProperty BadgeMarginProperty = BindableProperty.CreateAttached("BadgeMargin", typeof(Thickness), typeof(TabBadge), default(Thickness));

        /// <summary>
        /// The registered names match the Get and Set method names, the pairing XAML resolves for
        /// an attribute such as TabBadge.BadgeText.
        /// </summary>
        public static string GetBadgeText(BindableObject view) => (string)view.GetValue(BadgeTextProperty);
        public static void SetBadgeText(BindableObject view, string value) => view.SetValue(BadgeTextProperty, value);
        public static Color GetBadgeColor(BindableObject view) => (Color)view.GetValue(BadgeColorProperty);
        public static void SetBadgeColor(BindableObject view, Color value) => view.SetValue(BadgeColorProperty, value);
        public static Font GetBadgeFont(BindableObject view) => (Font)view.GetValue(BadgeFontProperty);
        public static void SetBadgeFont(BindableObject view, Font value) => view.SetValue(BadgeFontProperty, value);
        public static BadgePosition GetBadgePosition(BindableObject view) => (BadgePosition)view.GetValue(BadgePositionProperty);
        public static void SetBadgePosition(BindableObject view, BadgePosition value) => view.SetValue(BadgePositionProperty, value);
        public static Thickness GetBadgeMargin(BindableObject view) => (Thickness)view.GetValue(BadgeMarginProperty);
        public static void SetBadgeMargin(BindableObject view, Thickness value) => view.SetValue(BadgeMarginProperty, value);
    }
}
