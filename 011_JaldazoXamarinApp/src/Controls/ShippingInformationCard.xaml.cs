using Jaldazo.Utils.Base.Services;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class ShippingInformationCard : ContentView
  {
    public ShippingInformationCard()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Set by the hosting screen; the card only forwards it.
    /// </summary>
    public ICommand TrackingLinkCommand
    {
      get => (ICommand)GetValue(TrackingLinkCommandProperty);
      set => SetValue(TrackingLinkCommandProperty, value);
    }

    public ICommand ContactButtonCommand
    {
      get => (ICommand)GetValue(ContactButtonCommandProperty);
      set => SetValue(ContactButtonCommandProperty, value);
    }

    /// <summary>
    /// Resolves from the FreshMvvm container on every read rather than caching, so XAML bindings
    /// get whatever instance is registered when the getter runs.
    /// </summary>
    public ILanguageService LanguageService => FreshMvvm.FreshIOC.Container.Resolve<ILanguageService>();
  }
}
