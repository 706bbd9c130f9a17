/*
 * Carousel of IImageUrl items. TypeNameHandling.All stores each item's concrete type, which
 * deserializing an interface list needs.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Jaldazo.Shop.ViewModels.Ui
{
    public class ImageCarouselViewModel : ViewModelBase
    {
        [JsonProperty(ItemTypeNameHandling = TypeNameHandling.All)]
        public IList<IImageUrl> Items { get; set; }
    }
}
