using System.Reflection;
using Jaldazo.XamarinApp.Controls;
using Jaldazo.XamarinApp.ViewModels;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Views
{
  public partial class AddAddressPage : PageBase
  {
    /// <summary>
    /// Prefers runtime XAML when a loader can supply it; otherwise builds the tree in code.
    /// </summary>
    private void InitializeComponent()
    {
      if (Xamarin.Forms.Internals.ResourceLoader.IsEnabled) {
        if (Xamarin.Forms.Internals.ResourceLoader.CanProvideContentFor(new Xamarin.Forms.Internals.ResourceLoader.ResourceLoadingQuery {
          AssemblyName = typeof(AddAddressPage).GetTypeInfo().Assembly.GetName(),
          ResourcePath = "Views/Addresses/Add/AddAddressPage.xaml",
          Instance = this
        })) {
          __InitComponentRuntime();
          return;
        }
      }
      if (Xamarin.Forms.Xaml.Internals.XamlLoader.XamlFileProvider != null && Xamarin.Forms.Xaml.Internals.XamlLoader.XamlFileProvider(GetType()) != null) {
        __InitComponentRuntime();
        return;
      }
      var nameScope = Xamarin.Forms.Internals.NameScope.GetNameScope(this) ?? new Xamarin.Forms.Internals.NameScope();
      Xamarin.Forms.Internals.NameScope.SetNameScope(this, nameScope);
      nameScope.RegisterName("_page", this);
      if (StyleId == null)
        StyleId = "_page";
      _page = this;

      var addressTypeDataTemplate = new DataTemplate();
      ((Xamarin.Forms.Internals.IDataTemplate) addressTypeDataTemplate).LoadTemplate =
        new AddressTypeDataTemplateLoader { parentValues = new object[] { addressTypeDataTemplate, this }, root = this }.LoadDataTemplate;
      Resources.Add("AddressTypeDataTemplate", addressTypeDataTemplate);

      var chooseCountryTemplate = new DataTemplate();
      ((Xamarin.Forms.Internals.IDataTemplate) chooseCountryTemplate).LoadTemplate =
        new ChooseCountryTemplateLoader { parentValues = new object[] { chooseCountryTemplate, this }, root = this }.LoadDataTemplate;
      Resources.Add("ChooseCountryTemplate", chooseCountryTemplate);

      var defaultTemplate = new DataTemplate();
      ((Xamarin.Forms.Internals.IDataTemplate) defaultTemplate).LoadTemplate =
        new DefaultTemplateLoader { parentValues = new object[] { defaultTemplate, this }, root = this }.LoadDataTemplate;
      Resources.Add("DefaultTemplate", defaultTemplate);

      var packingStationTemplate = new DataTemplate();
      ((Xamarin.Forms.Internals.IDataTemplate) packingStationTemplate).LoadTemplate =
        new PackingStationTemplateLoader { parentValues = new object[] { packingStationTemplate, this }, root = this }.LoadDataTemplate;
      Resources.Add("PackingStationTemplate", packingStationTemplate);

      var postOfficeTemplate = new DataTemplate();
      ((Xamarin.Forms.Internals.IDataTemplate) postOfficeTemplate).LoadTemplate =
        new PostOfficeTemplateLoader { parentValues = new object[] { postOfficeTemplate, this }, root = this }.LoadDataTemplate;
      Resources.Add("PostOfficeTemplate", postOfficeTemplate);

      var hermesShopTemplate = new DataTemplate();
      ((Xamarin.Forms.Internals.IDataTemplate) hermesShopTemplate).LoadTemplate =
        new HermesShopTemplateLoader { parentValues = new object[] { hermesShopTemplate, this }, root = this }.LoadDataTemplate;
      Resources.Add("HermesShopTemplate", hermesShopTemplate);

      var austrianPackingStationTemplate = new DataTemplate();
      ((Xamarin.Forms.Internals.IDataTemplate) austrianPackingStationTemplate).LoadTemplate =
        new AustrianPackingStationTemplateLoader { parentValues = new object[] { austrianPackingStationTemplate, this }, root = this }.LoadDataTemplate;
      Resources.Add("AustrianPackingStationTemplate", austrianPackingStationTemplate);

      var packingStationSelectedTemplate = new DataTemplate();
      ((Xamarin.Forms.Internals.IDataTemplate) packingStationSelectedTemplate).LoadTemplate =
        new PackingStationSelectedTemplateLoader { parentValues = new object[] { packingStationSelectedTemplate, this }, root = this }.LoadDataTemplate;
      Resources.Add("PackingStationSelectedTemplate", packingStationSelectedTemplate);

      var austrianPostOfficeTemplate = new DataTemplate();
      ((Xamarin.Forms.Internals.IDataTemplate) austrianPostOfficeTemplate).LoadTemplate =
        new AustrianPostOfficeTemplateLoader { parentValues = new object[] { austrianPostOfficeTemplate, this }, root = this }.LoadDataTemplate;
      Resources.Add("AustrianPostOfficeTemplate", austrianPostOfficeTemplate);

      var postNordServicePointTemplate = new DataTemplate();
      ((Xamarin.Forms.Internals.IDataTemplate) postNordServicePointTemplate).LoadTemplate =
        new PostNordServicePointTemplateLoader { parentValues = new object[] { postNordServicePointTemplate, this }, root = this }.LoadDataTemplate;
      Resources.Add("PostNordServicePointTemplate", postNordServicePointTemplate);

      var addressTypeTemplateSelector = new AddressTypeTemplateSelector {
        AustrianPackingStationTemplate = (Xamarin.Forms.DataTemplate) Resources["AustrianPackingStationTemplate"],
        PackingStationSelectedTemplate = (Xamarin.Forms.DataTemplate) Resources["PackingStationSelectedTemplate"],
        AustrianPostOfficeTemplate = (Xamarin.Forms.DataTemplate) Resources["AustrianPostOfficeTemplate"],
        DefaultTemplate = (Xamarin.Forms.DataTemplate) Resources["DefaultTemplate"],
        HermesShopTemplate = (Xamarin.Forms.DataTemplate) Resources["HermesShopTemplate"],
        PackingStationTemplate = (Xamarin.Forms.DataTemplate) Resources["PackingStationTemplate"],
        PostNordServicePointTemplate = (Xamarin.Forms.DataTemplate) Resources["PostNordServicePointTemplate"],
        PostOfficeTemplate = (Xamarin.Forms.DataTemplate) Resources["PostOfficeTemplate"]
      };
      Resources.Add("AddressTypeTemplateSelector", addressTypeTemplateSelector);

      var appResources = Application.Current.Resources;

      var __Content = new Xamarin.Forms.ScrollView();
      var mainLayout = new JaldazoStackLayout {
        BackgroundColor = (Color) appResources["ColorBeige"]
      };

      var addressTypesLayout = new JaldazoStackLayout {
        Margin = new Thickness(24, 24, 24, 24),
        BackgroundColor = (Color) appResources["ColorBeige"]
      };
      BindableLayout.SetItemTemplate(addressTypesLayout, (DataTemplate) Resources["AddressTypeDataTemplate"]);
      addressTypesLayout.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("AddressTypes"));
      addressTypesLayout.SetBinding(VisualElement.IsVisibleProperty,
        new Binding("IsEditMode", converter: (IValueConverter) appResources["inverseBooleanConverter"]));
      mainLayout.Children.Add(addressTypesLayout);

      var addressPresenter = new JaldazoContentPresenter {
        Padding = new Thickness(24, 24, 24, 0),
        BackgroundColor = (Color) appResources["ColorWhite"]
      };
      addressPresenter.SetBinding(BindableObject.BindingContextProperty, new Binding("Address"));
      addressPresenter.ItemTemplate = addressTypeTemplateSelector;
      mainLayout.Children.Add(addressPresenter);

      var savingLayout = new JaldazoStackLayout {
        BackgroundColor = (Color) appResources["ColorWhite"]
      };
      savingLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsSavingVisible"));

      var deliveryCheckbox = new JaldazoCheckboxRow {
        Margin = new Thickness(0, 24, 16, 0)
      };
      deliveryCheckbox.SetBinding(JaldazoCheckboxRow.LeftTextProperty,
        new Binding("Translations[AddAddress_Delivery]", source: App.LanguageService));
      deliveryCheckbox.LeftTextStyle = (Style) appResources["Netto18LeftRegularBlack"];
      deliveryCheckbox.SetBinding(JaldazoCheckboxRow.SelectedProperty, new Binding("IsDefaultShippingAddress"));
      deliveryCheckbox.ShowDivider = false;
      savingLayout.Children.Add(deliveryCheckbox);

      var billingCheckbox = new JaldazoCheckboxRow {
        Margin = new Thickness(0, 16, 16, 0)
      };
      billingCheckbox.SetBinding(VisualElement.IsVisibleProperty,
        new Binding("Address.Type", converter: (IValueConverter) appResources["AddressTypeHasDefaultBillingAddressConverter"]));
      billingCheckbox.SetBinding(JaldazoCheckboxRow.LeftTextProperty,
        new Binding("Translations[AddAddress_Billing]", source: App.LanguageService));
      billingCheckbox.LeftTextStyle = (Style) appResources["Netto18LeftRegularBlack"];
      billingCheckbox.SetBinding(JaldazoCheckboxRow.SelectedProperty, new Binding("IsDefaultBillingAddress"));
      billingCheckbox.ShowDivider = false;
      savingLayout.Children.Add(billingCheckbox);

      var saveButton = new JaldazoButtonWithBusyIndicator {
        Margin = new Thickness(16, 40, 16, 44)
      };
      saveButton.SetBinding(JaldazoButtonWithBusyIndicator.ButtonCommandProperty, new Binding("SaveCommand"));
      saveButton.ButtonStyle = (Style) appResources["ButtonLBlack"];
      saveButton.SetBinding(JaldazoButtonWithBusyIndicator.IsBusyProperty, new Binding("SaveCommand.IsExecuting"));
      saveButton.LoadingImage = "loading_button_black.gif";
      saveButton.SetBinding(JaldazoButtonWithBusyIndicator.TextProperty,
        new Binding("Translations[AddAddress_Save]", source: App.LanguageService));
      savingLayout.Children.Add(saveButton);

      mainLayout.Children.Add(savingLayout);
      __Content.Content = mainLayout;
      this.SetValue(Xamarin.Forms.ContentPage.ContentProperty, __Content);
    }
  }
}
