// Stands in for FreshMvvm's FreshBaseContentPage: the content page that page models are bound to.
using Xamarin.Forms;

namespace FreshMvvm
{
    public class FreshBaseContentPage : ContentPage
    {
    }
}
