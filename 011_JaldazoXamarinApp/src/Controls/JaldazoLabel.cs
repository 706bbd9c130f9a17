/*
 * Adds two bindable properties to a Label. LetterSpacing is only stored here, while a change of
 * TypeScale makes its handler look up a fixed font size for the chosen role and write it into
 * FontSize. A FontSize set directly later wins until TypeScale changes again.
 */
using Jaldazo.XamarinApp.Enums;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls
{
    /// <summary>
    /// Label with letter spacing in sp (the platform renderer applies it) and a type scale that
    /// sets the font size of the chosen text role.
    /// </summary>
    public class JaldazoLabel : Label
    {
        public static readonly BindableProperty LetterSpacingProperty =
            BindableProperty.Create(nameof(LetterSpacing), typeof(double), typeof(JaldazoLabel), 0d);

        /// <summary>
        /// The default None raises no change at construction, so a label without a type scale keeps
        /// its own font size.
        /// </summary>
        public static readonly BindableProperty TypeScaleProperty =
            BindableProperty.Create(nameof(TypeScale), typeof(JaldazoTypeScale), typeof(JaldazoLabel), JaldazoTypeScale.None, propertyChanged: OnTypeScaleChanged);

        public double LetterSpacing
        {
            get => (double)GetValue(LetterSpacingProperty);
            set => SetValue(LetterSpacingProperty, value);
        }

        public JaldazoTypeScale TypeScale
        {
            get => (JaldazoTypeScale)GetValue(TypeScaleProperty);
            set => SetValue(TypeScaleProperty, value);
        }

        /// <summary>
        /// None leaves the font size as it is.
        /// </summary>
        private static void OnTypeScaleChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Example: setting H5 gives 24, so FontSize becomes 24; switching back to None yields
            // 0 and keeps 24, since the size is not reset.
            double size = FontSizeOf((JaldazoTypeScale)newValue);
            if (size > 0)
                ((JaldazoLabel)bindable).FontSize = size;
        }

        private static double FontSizeOf(JaldazoTypeScale scale)
        {
            switch (scale)
            {
                case JaldazoTypeScale.H1: return 96;
                case JaldazoTypeScale.H2: return 60;
                case JaldazoTypeScale.H3: return 48;
                case JaldazoTypeScale.H4: return 34;
                case JaldazoTypeScale.H5: return 24;
                case JaldazoTypeScale.H6: return 20;
                case JaldazoTypeScale.Subtitle1: return 16;
                case JaldazoTypeScale.Subtitle2: return 14;
                case JaldazoTypeScale.Body1: return 16;
                case JaldazoTypeScale.Body2: return 14;
                case JaldazoTypeScale.Button: return 14;
                case JaldazoTypeScale.Caption: return 12;
                case JaldazoTypeScale.Overline: return 10;
                // 0 marks a scale with no size of its own, which OnTypeScaleChanged skips.
                default: return 0;
            }
        }
    }
}
