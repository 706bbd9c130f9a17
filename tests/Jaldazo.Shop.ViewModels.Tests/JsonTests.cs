/*
 * Round-trips the shop's order request and response payloads through JSON and checks that members
 * declared as base or abstract types come back as the concrete types that went in. RoundTrip
 * writes $type metadata on every object but reads with TypeNameHandling.None, so the serializer
 * settings alone restore no types. Each assertion passes only if the payload types themselves
 * bring their members back as sent.
 */
using System.IO;
using Jaldazo.BL.DataAccess.Domain;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Shop.ViewModels.Api;
using Newtonsoft.Json;
using Xunit;

namespace Jaldazo.Shop.ViewModels.Tests
{
    public class JsonTests
    {
        /// <summary>
        /// Written as the app's ApiRequestService posts (TypeNameHandling.Objects), read as it reads
        /// responses (TypeNameHandling.None): abstract and base-typed members must come back as the
        /// types that were sent.
        /// </summary>
        static T RoundTrip<T>(T value)
        {
            var json = JsonConvert.SerializeObject(value, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Objects, Formatting = Formatting.Indented });
            // NullValueHandling.Ignore skips null JSON values, so a property the JSON leaves null
            // keeps whatever value the object got on construction.
            var serializer = new JsonSerializer { TypeNameHandling = TypeNameHandling.None, NullValueHandling = NullValueHandling.Ignore };
            return serializer.Deserialize<T>(new JsonTextReader(new StringReader(json)));
        }

        [Fact]
        public void OrderDataKeepTheirTypes()
        {
            var order = new ApiOrder { PaymentMethod = AvailablePayments.PayPal, ShippingAddress = new DefaultAddressViewModel { Street = "Hauptstraße" } };
            order.OrderPositions.Add(new OrderPositionViewModel { VariationId = 7, Amount = 2 });
            var placement = RoundTrip(new ApiPlaceOrderData { Order = order, PaymentData = new ApiPayPalPaymentData { PayerId = "P1" } });

            // Assert.Single also guards against duplicates. Json.NET by default fills a collection
            // the object already has, and OrderPositions exists right after construction, as the
            // Add above shows.
            Assert.Equal(7, Assert.IsType<OrderPositionViewModel>(Assert.Single(placement.Order.OrderPositions)).VariationId);
            Assert.Equal("Hauptstraße", Assert.IsType<DefaultAddressViewModel>(placement.Order.ShippingAddress).Street);
            Assert.Equal("P1", Assert.IsType<ApiPayPalPaymentData>(placement.PaymentData).PayerId);
            Assert.Equal(AvailablePayments.PayPal, placement.PaymentData.Payment);

            var viewModel = new ApiOrderViewModel { BillingAddress = new HermesAddressViewModel { PaketShopNumber = "4711" } };
            viewModel.OrderPoOrderRows.Add(new ApiHintRowViewModel("Free shipping", null));
            var response = RoundTrip(new ApiOrderResponse { ViewModel = viewModel });
            Assert.Equal("Free shipping", Assert.IsType<ApiHintRowViewModel>(Assert.Single(response.ViewModel.OrderPoOrderRows)).Text);
            Assert.Equal("4711", Assert.IsType<HermesAddressViewModel>(response.ViewModel.BillingAddress).PaketShopNumber);

            // A third shape: the payment session that comes back after placing an order.
            var placed = RoundTrip(new ApiPlaceOrderResponse { PlaceOrderPaymentData = new ApiSofortueberweisungSession { Url = "https://pay.example/s/1" } });
            Assert.Equal("https://pay.example/s/1", Assert.IsType<ApiSofortueberweisungSession>(placed.PlaceOrderPaymentData).Url);
        }
    }
}
