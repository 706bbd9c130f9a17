/*
 * Extends Button with bindable gradient start and end colors, a separate disabled palette, a
 * disabled text color and a vertical or horizontal orientation. The three Resolved getters work
 * out on each read which colors apply. They return the disabled ones only when the button is
 * disabled and the busy-indicator flag is off, and the normal ones otherwise. Every bindable
 * property here defaults to two-way binding.
 */
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls
{
    public class JaldazoGradientButton : Button
    {
        #region Bindable Properties

        /// <summary>
        /// Both disabled gradient ends share this default, so a disabled button shows one flat fill
        /// unless either end is overridden.
        /// </summary>
        static readonly Color DefaultDisabledBackgroundColor = Color.FromHex("E0E0E0");

        public static readonly BindableProperty StartColorProperty = BindableProperty.Create(nameof(StartColor), typeof(Color), typeof(JaldazoGradientButton), default(Color), BindingMode.TwoWay);

        public Color StartColor
        {
            get { return (Color)GetValue(StartColorProperty); }
            set { SetValue(StartColorProperty, value); }
        }

        public static readonly BindableProperty EndColorProperty = BindableProperty.Create(nameof(EndColor), typeof(Color), typeof(JaldazoGradientButton), default(Color), BindingMode.TwoWay);

        public Color EndColor
        {
            get { return (Color)GetValue(EndColorProperty); }
            set { SetValue(EndColorProperty, value); }
        }

        public static readonly BindableProperty DisabledStartColorProperty = BindableProperty.Create(nameof(DisabledStartColor), typeof(Color), typeof(JaldazoGradientButton), DefaultDisabledBackgroundColor, BindingMode.TwoWay);

        public Color DisabledStartColor
        {
            get { return (Color)GetValue(DisabledStartColorProperty); }
            set { SetValue(DisabledStartColorProperty, value); }
        }

        public static readonly BindableProperty DisabledEndColorProperty = BindableProperty.Create(nameof(DisabledEndColor), typeof(Color), typeof(JaldazoGradientButton), DefaultDisabledBackgroundColor, BindingMode.TwoWay);

        public Color DisabledEndColor
        {
            get { return (Color)GetValue(DisabledEndColorProperty); }
            set { SetValue(DisabledEndColorProperty, value); }
        }

        public static readonly BindableProperty DisabledTextColorProperty = BindableProperty.Create(nameof(DisabledTextColor), typeof(Color), typeof(JaldazoGradientButton), Color.White, BindingMode.TwoWay);

        public Color DisabledTextColor
        {
            get { return (Color)GetValue(DisabledTextColorProperty); }
            set { SetValue(DisabledTextColorProperty, value); }
        }

        /// <summary>
        /// When true, the Resolved getters keep the normal colors even while IsEnabled is false.
        /// </summary>
        public static readonly BindableProperty IsBusyIndicatorShownOnButtonProperty = BindableProperty.Create(nameof(IsBusyIndicatorShownOnButton), typeof(bool), typeof(JaldazoGradientButton), false, BindingMode.TwoWay);

        public bool IsBusyIndicatorShownOnButton
        {
            get { return (bool)GetValue(IsBusyIndicatorShownOnButtonProperty); }
            set { SetValue(IsBusyIndicatorShownOnButtonProperty, value); }
        }

        #region Button Orientation 

        public enum GradientOrientationStates
        {
            Vertical,
            Horizontal
        }

        /// <summary>
        /// The default enum value is Vertical, its first member.
        /// </summary>
        public static readonly BindableProperty GradientOrientationProperty = BindableProperty.Create(nameof(GradientOrientation), typeof(GradientOrientationStates), typeof(JaldazoGradientButton), default(GradientOrientationStates), BindingMode.TwoWay);

        public GradientOrientationStates GradientOrientation
        {
            get { return (GradientOrientationStates)GetValue(GradientOrientationProperty); }
            set { SetValue(GradientOrientationProperty, value); }
        }
        #endregion
        #endregion

        #region Resolved Properties

        /// <summary>
        /// These are plain read-only properties, not bindable ones, so each value depends on
        /// IsEnabled, the busy flag and the color properties at the moment it is read.
        /// </summary>
        public Color ResolvedTextColor
        {
            get
            {
                // Example: disabled with the busy flag off gives DisabledTextColor, disabled with
                // the busy flag on gives TextColor, and any enabled button gives TextColor.
                if (!IsEnabled && !IsBusyIndicatorShownOnButton)
                {
                    return DisabledTextColor;
                }

                return TextColor;
            }
        }

        public Color ResolvedStartColor
        {
            get
            {
                // This uses the same test as ResolvedTextColor, so the start, end and text colors
                // switch between palettes together.
                if (!IsEnabled && !IsBusyIndicatorShownOnButton)
                {
                    return DisabledStartColor;
                }

                return StartColor;
            }
        }

        public Color ResolvedEndColor
        {
            get
            {
                if (!IsEnabled && !IsBusyIndicatorShownOnButton)
                {
                    return DisabledEndColor;
                }

                return EndColor;
            }
        }
        #endregion
    }
}
