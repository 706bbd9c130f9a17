/*
 * An Entry subclass that adds two one-way bindable properties: a tint colour that defaults to
 * black and a numeric-keyboard flag that defaults to false. The class only stores these values;
 * nothing here reads them to change how the entry looks or behaves.
 */
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls
{
    public class JaldazoEntry : Entry
    {
        public static readonly BindableProperty TintColorProperty = BindableProperty.Create(nameof(TintColor), typeof(Color), typeof(JaldazoEntry), Color.Black, BindingMode.OneWay);
        public static readonly BindableProperty IsNumericKeyboardProperty = BindableProperty.Create(nameof(IsNumericKeyboard), typeof(bool), typeof(JaldazoEntry), false, BindingMode.OneWay);
        public JaldazoEntry() : base()
        {
        }

        public bool IsNumericKeyboard
        {
            get => (bool)GetValue(IsNumericKeyboardProperty);
            set => SetValue(IsNumericKeyboardProperty, value);
        }
        public Color TintColor
        {
            get => (Color)GetValue(TintColorProperty);
            set => SetValue(TintColorProperty, value);
        }
    }
}
