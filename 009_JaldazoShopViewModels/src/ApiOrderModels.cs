/*
 * An order response pairs the domain ApiOrder with its view model. The view model starts with a
 * fresh GUID and an empty row list, and finds the chosen shipping provider in its provider list.
 * It marks its polymorphic members so Json.NET records their concrete types.
 */
using Jaldazo.BL.DataAccess.Domain;
using Jaldazo.Shop.ViewModels.Api;
using Jaldazo.Utils.Base;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Jaldazo.Shop.ViewModels
{
    public class ApiOrderResponse : ResponseModelBase
    {
        public ApiOrder ApiOrder { get; set; }

        public ApiOrderViewModel ViewModel { get; set; }
    }

    public class ApiOrderViewModel : RowBaseViewModel
    {
        public ApiOrderViewModel() {
            UniqueId = Guid.NewGuid().ToString();
            OrderPoOrderRows = new List<RowBaseViewModel>();
        }

        public string UniqueId { get; protected set; }

        public IReadOnlyList<ShippingProviderViewModel> PossibleShippingProviders { get; set; } = new List<ShippingProviderViewModel>();

        public ShippingProviderType? ShippingProvider { get; set; }

        /// <summary>
        /// Excluded from JSON because it is derived; null when the list is null or no entry matches
        /// ShippingProvider.
        /// </summary>
        [JsonIgnore]
        public ShippingProviderViewModel SelectedShippingProvider { get => PossibleShippingProviders?.FirstOrDefault(sp => sp.ShippingProviderType == ShippingProvider); }

        /// <summary>
        /// Auto writes a $type entry when the runtime type is not AddressBaseViewModel, so derived
        /// address types deserialize as themselves.
        /// </summary>
        [JsonProperty(TypeNameHandling = TypeNameHandling.Auto)]
        public AddressBaseViewModel BillingAddress { get; set; }
        [JsonProperty(TypeNameHandling = TypeNameHandling.Auto)]
        public AddressBaseViewModel ShippingAddress { get; set; }

        /// <summary>
        /// ItemTypeNameHandling applies Auto to each list element, so derived row types keep their
        /// type.
        /// </summary>
        [JsonProperty(ItemTypeNameHandling = TypeNameHandling.Auto)]
        public List<RowBaseViewModel> OrderPoOrderRows { get; set; }
    }
}
