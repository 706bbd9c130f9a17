/*
 * Xamarin.Forms card view whose two command properties are bindable, so a page can supply the
 * handlers for its tracking link and contact button, and which exposes a language service looked
 * up from the FreshMvvm container.
 */
using System.Windows.Input;
using Jaldazo.Utils.Base.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class ShippingInformationCard : ContentView
  {
    public ShippingInformationCard()
    {
      // Loads the compiled XAML layout, which must happen before any named child element is used.
      InitializeComponent();
    }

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
    /// With a two-way default, a binding that gives no mode also writes values set on the control
    /// back to its source.
    /// </summary>
    public static readonly BindableProperty TrackingLinkCommandProperty =
      BindableProperty.Create(
        propertyName: nameof(TrackingLinkCommand),
        returnType: typeof(ICommand),
        declaringType: typeof(ShippingInformationCard),
        defaultBindingMode: BindingMode.TwoWay);

    public static readonly BindableProperty ContactButtonCommandProperty =
      BindableProperty.Create(
        propertyName: nameof(ContactButtonCommand),
        returnType: typeof(ICommand),
        declaringType: typeof(ShippingInformationCard),
        defaultBindingMode: BindingMode.TwoWay);

    /// <summary>
    /// Resolved from the container on every read, never stored in a field.
    /// </summary>
    public ILanguageService LanguageService => FreshMvvm.FreshIOC.Container.Resolve<ILanguageService>();
  }
}
