/*
 * Exposes a fixed list of three image URL strings, built once in the constructor and never changed
 * by this class.
 */
using System.Collections.Generic;

namespace Jaldazo.XamarinApp.ViewModels
{
    public class CarouselZoomTestPageModel : BasePageModel
    {
        public CarouselZoomTestPageModel()
        {
            Images = new List<string>
            {
                "https://cdn.shop.example/Img/Art/13/Armani-My-Way-Eau-de-Parfum-Spray-93463.jpg",
                "https://cdn.shop.example/Img/Art/13/Armani-di-Gioia-Acqua-di-Gioia-Eau-de-Parfum-Spray-26889x2_28.jpg",
                "https://cdn.shop.example/Img/Art/13/Paco-Rabanne-Olympea-Eau-de-Parfum-Spray-52023_14.jpg"
            };
        }

        /// <summary>
        /// Images has no setter, so the list instance stays the same for the page model's lifetime.
        /// </summary>
        public List<string> Images { get; }
    }
}
