/*
 * Extends the order overview with shipping card data and a mixed list of order rows.
 * OrderPositions narrows that list down to position rows.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Jaldazo.Shop.ViewModels
{
    public class OrderDetailsViewModel : OrdersOverviewViewModel
    {
        public ShippingInformationCardViewModel ShippingInformationCardVM { get; set; }

        [JsonProperty(ItemTypeNameHandling = TypeNameHandling.Auto)]
        public List<RowBaseViewModel> OrderPoOrderRows { get; set; }

        public List<ApiOrderPositionRowViewModel> OrderPositions
        {
            get
            {
                // A new list is built on each read, so changing the result leaves OrderPoOrderRows
                // as it is, and the rows keep their order.
                List<ApiOrderPositionRowViewModel> retVal = new List<ApiOrderPositionRowViewModel>();

                foreach (RowBaseViewModel orderRow in OrderPoOrderRows)
                {
                    if (orderRow is ApiOrderPositionRowViewModel row)
                    {
                        retVal.Add(row);
                    }
                }

                return retVal;
            }
        }


        public OrderDetailsViewModel()
        {
            // Starts empty so that OrderPositions on a fresh instance yields an empty list.
            OrderPoOrderRows = new List<RowBaseViewModel>();
        }
    }
}
