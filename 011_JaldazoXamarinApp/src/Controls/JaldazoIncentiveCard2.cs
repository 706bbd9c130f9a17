using FFImageLoading.Forms;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls
{
    /// <summary>
    /// Card of an incentive in the incentive list: its image, title and text; a tap runs
    /// ItemTappedCommand with the incentive.
    /// </summary>
    public class JaldazoIncentiveCard2 : ItemTappedContentView
    {
        public JaldazoIncentiveCard2()
        {
            var image = new CachedImage { HeightRequest = 120, Aspect = Aspect.AspectFit };
            image.SetBinding(Image.SourceProperty, "ImageUrl");
            var title = new Label { FontAttributes = FontAttributes.Bold };
            title.SetBinding(Label.TextProperty, "Title");
            var text = new Label();
            text.SetBinding(Label.TextProperty, "Text");

            var card = new Frame
            {
                HasShadow = false,
                BorderColor = Color.FromHex("#d9d9d9"),
                Padding = 16,
                Content = new StackLayout { Children = { image, title, text } },
            };
            var tap = new TapGestureRecognizer();
            tap.Tapped += Item_Tapped;
            card.GestureRecognizers.Add(tap);
            Content = card;
        }
    }
}
