using System.Windows.Input;
using Jaldazo.Shop.ViewModels;
using Jaldazo.XamarinApp.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace Jaldazo.XamarinApp.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ShippingInformationCard : ContentView
    {
        public ICommand TrackingLinkCommand { get; set; }
        public ICommand ContactButtonCommand { get; set; }
    
        /// <summary>
        /// TwoWay by default, so a command set on the card is also written back to the page's bound
        /// source, not only read from it.
        /// </summary>
        public static readonly BindableProperty TrackingLinkCommandProperty =
            BindableProperty.Create(
              propertyName: nameof(TrackingLinkCommand),
                returnType: typeof(ICommand),
                declaringType: typeof(ShippingInformationCard),
                defaultBindingMode: BindingMode.TwoWay);
        /// <summary>
        /// The registered name comes from nameof, so renaming the ContactButtonCommand property
        /// also renames the property that XAML bindings target.
        /// </summary>
        public static readonly BindableProperty ContactButtonCommandProperty =
            BindableProperty.Create(
                propertyName: nameof(ContactButtonCommand),
                returnType: typeof(ICommand),
                declaringType: typeof(ShippingInformationCard),
                defaultBindingMode: BindingMode.TwoWay);
    }
}
