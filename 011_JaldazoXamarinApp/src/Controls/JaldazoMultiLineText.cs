using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls
{
    /// <summary>
    /// A text block of the dashboard and landing pages: shows the item's Text over several lines;
    /// a tap runs ItemTappedCommand with the item.
    /// </summary>
    public class JaldazoMultiLineText : ItemTappedContentView
    {
        public JaldazoMultiLineText()
        {
            Label = new Label { LineBreakMode = LineBreakMode.WordWrap, Margin = new Thickness(16, 8) };
            Label.SetBinding(Label.TextProperty, "Text");
            var tap = new TapGestureRecognizer();
            tap.Tapped += Item_Tapped;
            GestureRecognizers.Add(tap);
            Content = Label;
        }

        public Label Label { get; }
    }
}
