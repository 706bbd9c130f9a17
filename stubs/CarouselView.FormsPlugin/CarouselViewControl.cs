// Stands in for CarouselView.FormsPlugin's CarouselViewControl: the Xamarin.Forms CarouselView does its work.
namespace CarouselView.FormsPlugin.Abstractions
{
    public class CarouselViewControl : Xamarin.Forms.CarouselView
    {
    }
}
