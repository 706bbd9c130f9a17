/*
 * Checks the state text, icon and box an order overview shows, and how the product carousel splits
 * products into pages, with translation keys as the texts.
 */
using System.Linq;
using Jaldazo.BL.DataAccess.Domain;
using Xunit;

namespace Jaldazo.Shop.ViewModels.Tests
{
    /// <summary>
    /// What the order overview and the product carousel make of their data (the language service
    /// returns the key).
    /// </summary>
    public class RowViewModelTests
    {
        /// <summary>
        /// LanguageService is static, and xUnit builds a new instance for every test, so each test
        /// sets it before it runs.
        /// </summary>
        public RowViewModelTests()
        {
            ViewModelBase.LanguageService = new ValidatorTests.Language();
        }

        [Fact]
        public void AReturnStateWinsOverTheOrderState()
        {
            var order = new OrdersOverviewViewModel { OrderStatuts = OrderState.Versendet, ReturnState = ReturnState.WholeReturn };
            Assert.Equal(("OrdersOverviewViewModels_SetFields_Returned", "returned", StateBox.Returned), (order.StatusText, order.DeliveryStateIcon, order.StateBox));

            order.ReturnState = ReturnState.PartReturn;
            Assert.Equal(("OrdersOverviewViewModels_SetFields_PartlyReturned", StateBox.PartlyReturned), (order.StatusText, order.StateBox));

            Assert.Equal("OrdersOverviewViewModels_SetFields_Paid", new OrdersOverviewViewModel { OrderStatuts = OrderState.Bezahlt }.StatusText);
        }

        [Fact]
        public void TheCarouselKeepsAtMostMaxPartitionsPages()
        {
            var products = Enumerable.Range(0, 20).Select(i => new ProductViewModel()).ToList();
            // 20 products in pages of 6 would give 6, 6, 6 and 2; the limit of 3 pages drops the
            // last page of 2.
            Assert.Equal(new[] { 6, 6, 6 }, new ProductCarouselViewModel(products, 6, 3).ProductPages.Select(p => p.Count));
        }
    }
}
