/*
 * Picks a row template for an order state from its article count. One, two and three articles each
 * get their own template, and every other count uses the four-or-more template.
 */
using Jaldazo.Shop.ViewModels;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Views.Account.MyOrders
{
	internal class OrderStatecontrolTemplateSelector : DataTemplateSelector
	{
		public DataTemplate OneArticleTemplate { get; set; }
		public DataTemplate TwoArticlesTemplate { get; set; }
		public DataTemplate ThreeArticlesTemplate { get; set; }
		public DataTemplate FourOrMoreArticlesTemplate { get; set; }

		protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
		{
			// A direct cast. Any other item type throws, and a null item gets no template.
			OrderStateViewModel orderState = (OrderStateViewModel)item;
			if (orderState == null) return null;

			if (orderState.ArticlesCount == 1)
			{
				return OneArticleTemplate;
			}
			if (orderState.ArticlesCount == 2)
			{
				return TwoArticlesTemplate;
			}
			if (orderState.ArticlesCount == 3)
			{
				return ThreeArticlesTemplate;
			}
			// Zero or negative counts also land here. For example, ArticlesCount 0 gives
			// FourOrMoreArticlesTemplate.
			return FourOrMoreArticlesTemplate;
		}
	}
}
