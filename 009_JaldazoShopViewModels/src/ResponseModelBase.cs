/*
 * Base response: Success defaults to false, and Hints starts as an empty list, not null.
 */
using Jaldazo.Shop.ViewModels.Api;
using System.Collections.Generic;

namespace Jaldazo.Shop.ViewModels
{
    public class ResponseModelBase
    {
        public bool Success { get; set; }
        public IList<ApiToastViewModel> Hints { get; set; } = new List<ApiToastViewModel>();
    }
}
