/*
 * Chooses an order card layout by the order's article count. Counts 1, 2 and 3 map to their own
 * templates. Any other count, including 0 or a negative value, uses FourOrMoreArticlesTemplate.
 */
using Jaldazo.Shop.ViewModels;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Views.Account.MyOrders
{
    internal class OrderInformationCardPositionTemplateSelector : DataTemplateSelector
    {
        public DataTemplate OneArticleTemplate { get; set; }

        public DataTemplate TwoArticlesTemplate { get; set; }

        public DataTemplate ThreeArticlesTemplate { get; set; }

        public DataTemplate FourOrMoreArticlesTemplate { get; set; }

        public DataTemplate TrackingTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // A null item passes the cast and gets no template. Any item must otherwise be an
            // OrdersOverviewViewModel.
            var ordersOverviewViewModel = (OrdersOverviewViewModel)item;
            if (ordersOverviewViewModel == null)
            {
                return null;
            }

            if (ordersOverviewViewModel.ArticlesCount == 1)
            {
                return OneArticleTemplate;
            }

            if (ordersOverviewViewModel.ArticlesCount == 2)
            {
                return TwoArticlesTemplate;
            }

            if (ordersOverviewViewModel.ArticlesCount == 3)
            {
                return ThreeArticlesTemplate;
            }

            // Reached for every count other than 1, 2 or 3, for example 7 or 0.
            return FourOrMoreArticlesTemplate;
        }
    }
}
