/*
 * An Editor subclass that adds bindable properties for a tint colour, a numeric-keyboard flag, a
 * return command and that command's parameter, plus a plain ReturnType property. The class only
 * stores these values, and nothing here reads them back or runs the command. All the bindable
 * properties are one-way, so changes flow from the source into the control only.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls
{
    public class JaldazoEditor : Editor
    {
        public JaldazoEditor() : base()
        {
        }

        /// <summary>
        /// Unless a value is set, the tint colour is black and the numeric keyboard is off.
        /// </summary>
        public static readonly BindableProperty TintColorProperty = BindableProperty.Create(nameof(TintColor), typeof(Color), typeof(JaldazoEditor), Color.Black, BindingMode.OneWay);
        public static readonly BindableProperty IsNumericKeyboardProperty = BindableProperty.Create(nameof(IsNumericKeyboard), typeof(bool), typeof(JaldazoEditor), false, BindingMode.OneWay);
        public static readonly BindableProperty ReturnCommandParameterProperty = BindableProperty.Create(nameof(ReturnCommandParameterProperty), typeof(object), typeof(JaldazoEditor), null, BindingMode.OneWay);
        public static readonly BindableProperty ReturnCommandProperty = BindableProperty.Create(nameof(ReturnCommand), typeof(ICommand), typeof(JaldazoEditor), null, BindingMode.OneWay);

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
        public object ReturnCommandParameter
        {
            get => GetValue(ReturnCommandParameterProperty);
            set => SetValue(ReturnCommandParameterProperty, value);
        }
        public ICommand ReturnCommand
        {
            get => (ICommand)GetValue(ReturnCommandProperty);
            set => SetValue(ReturnCommandProperty, value);
        }

        /// <summary>
        /// ReturnType is an ordinary auto-property rather than a bindable one. Bindings cannot
        /// target it, and changing it raises no property-changed notification.
        /// </summary>
        public ReturnType ReturnType { get; set; }
    }
}
