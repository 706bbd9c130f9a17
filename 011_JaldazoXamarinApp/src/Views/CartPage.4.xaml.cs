using Jaldazo.Shop.ViewModels.ViewModels.Ui;
using Jaldazo.XamarinApp.Controls;
using Jaldazo.XamarinApp.Controls.Utils;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.ViewModels;
using FFImageLoading.Transformations;
using FreshMvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CartPage : PageBase
    {
        private DataTemplate CreateHintRowTemplate()
        {
            return new DataTemplate(() =>
            {
                var hintRow = new JaldazoHintRow();
                // The cast throws if the resource is not a Color.
                hintRow.BackgroundColor = (Color)FindStaticResource("ColorBeige");
                // Binding "." hands the whole list item to Hint, so items in this list are the
                // hint values themselves.
                hintRow.SetBinding(JaldazoHintRow.HintProperty, new Binding("."));
                return hintRow;
            });
        }

        private DataTemplate CreateIncentiveInfoCardTemplate()
        {
            return new DataTemplate(() =>
            {
                var infoCard = new JaldazoIncentiveInfoCard
                {
                    Margin = new Thickness(16)
                };
                // The tap command comes from the nearest ancestor whose BindingContext is a
                // BasePageModel, not from the card's own item, so every card runs the same
                // page-level command.
                infoCard.SetBinding(
                    ItemTappedContentView.ItemTappedCommandProperty,
                    new Binding(
                        "ItemTappedCommand",
                        source: new RelativeBindingSource(
                            RelativeBindingSourceMode.FindAncestorBindingContext,
                            typeof(BasePageModel))));
                return infoCard;
            });
        }

        /// <summary>
        /// Page resources take precedence over application resources; a key found in neither makes
        /// the application dictionary lookup throw.
        /// </summary>
        private object FindStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            return Application.Current.Resources[key];
        }
    }
}
