/*
 * Image subclass with one bindable TintColor, two-way by default and starting as Color.Default;
 * this class only stores the value.
 */
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls
{
    public class JaldazoIcon : Image
    {
        #region Bindable Properties
        public static readonly BindableProperty TintColorProperty = BindableProperty.Create(nameof(TintColor), typeof(Color), typeof(JaldazoIcon), Color.Default, BindingMode.TwoWay);

        public Color TintColor
        {
            get { return (Color)GetValue(TintColorProperty); }
            set { SetValue(TintColorProperty, value); }
        }
        #endregion
    }
}
