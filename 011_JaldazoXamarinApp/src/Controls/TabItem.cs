using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls
{
    /// <summary>
    /// One tab of a TabViewControl: its header text and, as Content, the view shown while it is
    /// selected.
    /// </summary>
    public class TabItem : ContentView
    {
        public static readonly BindableProperty HeaderTextProperty =
            BindableProperty.Create(nameof(HeaderText), typeof(string), typeof(TabItem));

        public static readonly BindableProperty HeaderTabTextFontFamilyProperty =
            BindableProperty.Create(nameof(HeaderTabTextFontFamily), typeof(string), typeof(TabItem));

        public string HeaderText { get => (string)GetValue(HeaderTextProperty); set => SetValue(HeaderTextProperty, value); }

        public string HeaderTabTextFontFamily { get => (string)GetValue(HeaderTabTextFontFamilyProperty); set => SetValue(HeaderTabTextFontFamilyProperty, value); }
    }
}
