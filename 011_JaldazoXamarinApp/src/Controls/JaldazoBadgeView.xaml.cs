/*
 * A badge control made of a label and a box declared in XAML, styled through four bindable
 * properties. Each property's changed callback writes the new value straight into the label or the
 * box, so bindings and setters update the visuals at once. Xamarin.Forms does not run these
 * callbacks for default values that are never changed. For that reason the constructor copies all
 * four current values into the elements once, after InitializeComponent has created them.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JaldazoBadgeView : ContentView
    {
        /// <summary>
        /// Defaults to "0", so an unbound badge shows zero.
        /// </summary>
        public static BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(JaldazoBadgeView), "0",
                BindingMode.TwoWay, propertyChanged: (bindable, oldVal, newVal) => ((JaldazoBadgeView)bindable).label.Text = (string)newVal);

        public static BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(JaldazoBadgeView), Color.White,
                BindingMode.TwoWay, propertyChanged: (bindable, oldVal, newVal) => ((JaldazoBadgeView)bindable).label.TextColor = (Color)newVal);

        public static BindableProperty FontFamilyProperty =
            BindableProperty.Create(nameof(FontFamily), typeof(string), typeof(JaldazoBadgeView), Label.FontFamilyProperty.DefaultValue,
                BindingMode.TwoWay, propertyChanged: (bindable, oldVal, newVal) => ((JaldazoBadgeView)bindable).label.FontFamily = (string)newVal);

        public static BindableProperty BadgeColorProperty =
            BindableProperty.Create(nameof(BadgeColor), typeof(Color), typeof(JaldazoBadgeView), Color.Blue,
                BindingMode.TwoWay, propertyChanged: (bindable, oldVal, newVal) => ((JaldazoBadgeView)bindable).box.BackgroundColor = (Color)newVal);

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        public string FontFamily
        {
            get => (string)GetValue(FontFamilyProperty);
            set => SetValue(FontFamilyProperty, value);
        }

        public Color BadgeColor
        {
            get => (Color)GetValue(BadgeColorProperty);
            set => SetValue(BadgeColorProperty, value);
        }

        public JaldazoBadgeView()
        {
            // Must run first. The label and box fields used below, and in every changed callback,
            // are created here.
            InitializeComponent();
            label.Text = Text;
            label.TextColor = TextColor;
            label.FontFamily = FontFamily;
            box.BackgroundColor = BadgeColor;
        }
    }
}
