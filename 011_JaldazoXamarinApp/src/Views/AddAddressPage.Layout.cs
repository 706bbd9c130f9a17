using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Jaldazo.XamarinApp.Controls;
using Jaldazo.XamarinApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Xaml.Internals;

namespace Jaldazo.XamarinApp.Views
{
    /// <summary>
    /// AddAddressPage
    /// </summary>
    [global::Xamarin.Forms.Xaml.XamlFilePathAttribute("Views\\Addresses\\Add\\AddAddressPage.xaml")]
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

        [System.CodeDom.Compiler.GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private PageBase _page;

        private void __InitComponentRuntime()
        {
            this.LoadFromXaml(typeof(AddAddressPage));
            _page = this.FindByName<PageBase>("_page");
        }

        private sealed class AddressTypeDataTemplateLoader
        {
            internal object[] parentValues;
            internal AddAddressPage root;

            public AddressTypeDataTemplateLoader()
            {
            }

            internal object LoadDataTemplate()
            {
                var container = new JaldazoStackLayout
                {
                    Margin = new Thickness(0, 0, 0, 8),
                    BackgroundColor = (Color)FindResource("ColorBeige")
                };

                var radioRow = new JaldazoRadioRow
                {
                    DefaultFrameBorderColor = (Color)FindResource("ColorDividers"),
                    DefaultFrameCornerRadius = 4f
                };
                radioRow.SetBinding(JaldazoRadioRow.ItemProperty, new Binding("."));
                radioRow.SetBinding(JaldazoRadioRow.SelectedProperty, new Binding("Selected", BindingMode.TwoWay));

                var content = new JaldazoStackLayout
                {
                    Margin = new Thickness(0, 16)
                };
                content.SetBinding(BindableObject.BindingContextProperty, new Binding("Entity"));

                var grid = new JaldazoGrid
                {
                    RowSpacing = 0
                };
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                var nameLabel = new Label
                {
                    Margin = new Thickness(0, 0, 0, 0),
                    Style = (Style)FindResource("Netto18LeftRegularBlack"),
                    VerticalOptions = LayoutOptions.Center
                };
                Grid.SetColumn(nameLabel, 0);
                nameLabel.SetBinding(Label.TextProperty, new Binding("Name"));
                grid.Children.Add(nameLabel);

                var typeImage = new Image
                {
                    Margin = new Thickness(0, 0, 16, 0),
                    VerticalOptions = LayoutOptions.Center
                };
                Grid.SetColumn(typeImage, 1);
                typeImage.SetBinding(Image.SourceProperty, new Binding("AddressType", converter: (IValueConverter)FindResource("AddressTypeImageConverter")));
                grid.Children.Add(typeImage);

                content.Children.Add(grid);
                radioRow.SetValue(JaldazoRadioRow.ContainerContentProperty, content);
                container.Children.Add(radioRow);
                return container;
            }

            private object FindResource(string key)
            {
                if (parentValues != null)
                {
                    foreach (var parent in parentValues)
                    {
                        if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var value))
                            return value;
                    }
                }

                if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue))
                    return appValue;

                throw new KeyNotFoundException($"StaticResource not found for key {key}");
            }
        }

        private sealed partial class SecondDataTemplate
        {
            internal object[] parentValues;
            internal AddAddressPage root;

            public SecondDataTemplate()
            {
            }
        }

        #region templates

        private DataTemplate CreateCountryRowTemplate()
        {
            return new DataTemplate(() =>
            {
                var row = new JaldazoDefaultRow
                {
                    Margin = new Thickness(0, 0, 0, 24),
                    Padding = new Thickness(-8, 0, 0, 0)
                };

                row.DividerColor = (Color)FindResource("ColorBlack");
                row.SetValue(JaldazoDefaultRow.DividerMarginProperty, new Thickness(8, 0, 0, 0));
                row.SetValue(JaldazoDefaultRow.LabelLineBreakModeProperty, LineBreakMode.TailTruncation);
                // These two bindings have no source, so they resolve against the row's
                // BindingContext.
                row.SetBinding(JaldazoDefaultRow.LeftTextProperty, new Binding("Country"));
                row.SetBinding(JaldazoDefaultRow.LeftText2Property, new Binding("CountryPlaceHolder"));
                row.LeftText2Style = (Style)FindResource("Netto18LeftRegularGrey");
                row.LeftTextStyle = (Style)FindResource("Netto18LeftRegularBlack");
                // Bound to the language service, so the hint follows the current translation
                // whatever the row's context is.
                row.SetBinding(JaldazoDefaultRow.PlaceholderProperty,
                    new Binding("Translations[AddAddress_CountryPlaceholder]", source: App.LanguageService));
                row.SetValue(JaldazoDefaultRow.RightImageProperty, "arrow_down");
                // Source is the page, so the command comes from the page's BindingContext rather
                // than from the row's own context. The arrow and the tap on the row both run the
                // same command.
                row.SetBinding(JaldazoDefaultRow.RightImageClickedCommandProperty,
                    new Binding("BindingContext.ChooseCountryCommand", source: this));
                row.SetValue(JaldazoDefaultRow.ShowDividerProperty, true);

                // A new recognizer is created for every row the template builds, so rows never
                // share one.
                var tapGesture = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("BindingContext.ChooseCountryCommand", source: this));
                row.GestureRecognizers.Add(tapGesture);

                return row;
            });
        }

        /// <summary>
        /// Page resources take precedence over application ones. A key found in neither makes the
        /// application dictionary's indexer throw. The casts in the template also throw if the
        /// value is of another type.
        /// </summary>
        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;

            return Application.Current.Resources[key];
        }

        #endregion templates

        private sealed class DefaultTemplateLoader : TemplateLoaderBase
        {
            internal object LoadDataTemplate()
            {
                var page = FindByName("_page");
                var languageService = App.LanguageService;

                // Error and placeholder bindings use explicit sources, so only the text binding
                // follows the field's own BindingContext.
                JaldazoTextField CreateTextField(string errorField, string placeholderKey, int tabIndex, string textPath)
                {
                    var field = new JaldazoTextField();
                    // The error binding goes through the page's BindingContext, so the entry for
                    // errorField in FieldErrors is passed through the "Error" converter.
                    field.SetBinding(JaldazoTextField.ErrorTextProperty,
                        new Binding("BindingContext.FieldErrors[" + errorField + "]",
                            converter: (IValueConverter)FindResource("Error"), source: page));
                    field.SetBinding(JaldazoTextField.PlaceholderProperty,
                        new Binding("Translations[" + placeholderKey + "]", source: languageService));
                    field.Style = (Style)FindResource("JaldazoTextInput");
                    // Tab indexes run 1 to 7 down the form; the country presenter has none.
                    field.TabIndex = tabIndex;
                    field.SetBinding(JaldazoTextField.TextProperty, new Binding(textPath));
                    return field;
                }

                var stack = new JaldazoStackLayout();

                // Children are added top to bottom in the visual order of the form, so reordering
                // these blocks reorders the screen.
                var forenameField = CreateTextField("Address_Forename", "AddAddress_FirstNamePlaceholder", 1, "Forename");
                forenameField.SetValue(JaldazoTextField.IsTextPredictionEnabledProperty, false);
                forenameField.SetValue(JaldazoTextField.ReturnTypeProperty, ReturnType.Next);
                stack.Children.Add(forenameField);

                var nameField = CreateTextField("Address_Name", "AddAddress_LastNamePlaceholder", 2, "Name");
                nameField.SetValue(JaldazoTextField.IsTextPredictionEnabledProperty, false);
                nameField.SetValue(JaldazoTextField.ReturnTypeProperty, ReturnType.Next);
                stack.Children.Add(nameField);

                // The street column takes three star units and the number one, e.g. on 400 wide
                // after the margin street gets about 294 and number about 98.
                var streetGrid = new JaldazoGrid
                {
                    ColumnDefinitions = new ColumnDefinitionCollection
                    {
                        new ColumnDefinition { Width = new GridLength(3, GridUnitType.Star) },
                        new ColumnDefinition { Width = GridLength.Star }
                    }
                };

                var streetField = CreateTextField("Address_Street", "AddAddress_StreetPlaceholder", 3, "Street");
                Grid.SetColumn(streetField, 0);
                streetField.SetValue(JaldazoTextField.IsTextPredictionEnabledProperty, false);
                streetField.SetValue(JaldazoTextField.ReturnTypeProperty, ReturnType.Next);
                streetGrid.Children.Add(streetField);

                var houseNumberField = CreateTextField("Address_HouseNumber", "AddAddress_NrPlaceholder", 4, "HouseNumber");
                Grid.SetColumn(houseNumberField, 1);
                // Left margin separates the house number from the street field.
                houseNumberField.Margin = new Thickness(8, 0, 0, 0);
                houseNumberField.SetValue(JaldazoTextField.IsTextPredictionEnabledProperty, false);
                houseNumberField.SetValue(JaldazoTextField.ReturnTypeProperty, ReturnType.Next);
                streetGrid.Children.Add(houseNumberField);
                stack.Children.Add(streetGrid);

                var additionGrid = new JaldazoGrid();
                var additionField = CreateTextField("Address_Addition", "AddAddress_AddressPlaceholder", 5, "Addition");
                additionField.SetValue(JaldazoTextField.ReturnTypeProperty, ReturnType.Next);
                additionGrid.Children.Add(additionField);
                stack.Children.Add(additionGrid);

                var countryPresenter = new JaldazoContentPresenter
                {
                    ItemTemplate = (DataTemplate)FindResource("ChooseCountryTemplate")
                };
                stack.Children.Add(countryPresenter);

                var postCodeGrid = new JaldazoGrid();
                var postCodeField = CreateTextField("Address_PostCode", "AddAddress_PostCodePlaceholder", 6, "PostCode");
                postCodeField.SetValue(JaldazoTextField.ReturnTypeProperty, ReturnType.Next);
                postCodeGrid.Children.Add(postCodeField);
                stack.Children.Add(postCodeGrid);

                var cityGrid = new JaldazoGrid();
                // The city field is the last input and keeps the default return type.
                var cityField = CreateTextField("Address_City", "AddAddress_PlacePlaceholder", 7, "City");
                cityField.SetValue(JaldazoTextField.IsTextPredictionEnabledProperty, false);
                cityGrid.Children.Add(cityField);
                stack.Children.Add(cityGrid);

                return stack;
            }

            private object FindByName(string name)
            {
                // parentValues is searched in its stored order and the first name scope that knows
                // the name wins; null is returned when none does.
                foreach (var parent in parentValues.OfType<BindableObject>())
                {
                    var value = NameScope.GetNameScope(parent)?.FindByName(name);
                    if (value != null)
                        return value;
                }

                return null;
            }

            private object FindResource(string key)
            {
                foreach (var parent in parentValues)
                {
                    // A parent can be a ResourceDictionary itself or a VisualElement carrying one;
                    // any other parent is skipped.
                    var resources = parent as ResourceDictionary ?? (parent as VisualElement)?.Resources;
                    if (resources != null && resources.TryGetValue(key, out var value))
                        return value;
                }

                // Falls back to application-level resources, where the indexer throws
                // KeyNotFoundException if the key is absent there too.
                return Application.Current.Resources[key];
            }
        }

        private sealed class PackingStationTemplateLoader : TemplateLoaderBase
        {
            internal object LoadDataTemplate()
            {
                JaldazoStackLayout layout = new JaldazoStackLayout();
                NameScope nameScope = new NameScope();
                NameScope.SetNameScope(layout, nameScope);

                // The fields are added in display order, and with ReturnType.Next set on each one,
                // return moves focus along this same order.
                layout.Children.Add(CreateField(layout, nameScope, 155, 159,
                    "BindingContext.FieldErrors[Address_Forename]",
                    "Translations[AddAddress_FirstNamePlaceholder]",
                    "Forename", true));
                layout.Children.Add(CreateField(layout, nameScope, 163, 167,
                    "BindingContext.FieldErrors[Address_Name]",
                    "Translations[AddAddress_LastNamePlaceholder]",
                    "Name", true));
                layout.Children.Add(CreateField(layout, nameScope, 171, 174,
                    "BindingContext.FieldErrors[Address_PostNumber]",
                    "Translations[AddAddress_DhlPlaceholder]",
                    "PostNumber", false));
                layout.Children.Add(CreateField(layout, nameScope, 178, 181,
                    "BindingContext.FieldErrors[Address_PostOfficeNumber]",
                    "Translations[AddAddress_StationPlaceholder]",
                    "PackStationNumber", false));
                layout.Children.Add(CreateField(layout, nameScope, 185, 188,
                    "BindingContext.FieldErrors[Address_PostCode]",
                    "Translations[AddAddress_PostCodePlaceholder]",
                    "PostCode", false));
                layout.Children.Add(CreateField(layout, nameScope, 192, 196,
                    "BindingContext.FieldErrors[Address_City]",
                    "Translations[AddAddress_PlacePlaceholder]",
                    "City", true));
                return layout;
            }

            /// <summary>
            /// The field is built in this order: error binding, optional prediction switch,
            /// placeholder, return key, style, text. The text binding has no Source, so it resolves
            /// against the field's BindingContext, which is the address being edited.
            /// </summary>
            private JaldazoTextField CreateField(JaldazoStackLayout layout, INameScope nameScope, int errorLine, int styleLine,
                string errorPath, string placeholderPath, string textPath, bool disableTextPrediction)
            {
                JaldazoTextField field = new JaldazoTextField();

                BindingExtension errorBinding = new BindingExtension();
                // The target chain is the binding, then its field, then the layout; the "_page"
                // reference and the "Error" resource are resolved by walking this chain outward.
                object[] errorTargets = new object[] { errorBinding, field, layout };
                // The error text binds through the page, not the inherited context, because the
                // error list lives on the page's BindingContext (path
                // "BindingContext.FieldErrors[...]").
                errorBinding.Source = ProvideValue(new ReferenceExtension { Name = "_page" }, errorTargets,
                    typeof(BindingExtension).GetRuntimeProperty("Source"), nameScope, errorLine);
                errorBinding.Converter = (IValueConverter)ProvideValue(new StaticResourceExtension { Key = "Error" }, errorTargets,
                    typeof(BindingExtension).GetRuntimeProperty("Converter"), nameScope, errorLine);
                errorBinding.Path = errorPath;
                // ProvideValue(null) is enough here because Source, Converter and Path are already
                // set, so the binding needs no service provider.
                field.SetBinding(JaldazoTextField.ErrorTextProperty, ((IMarkupExtension<BindingBase>)errorBinding).ProvideValue(null));

                // Only the name and city fields pass true, so prediction stays on for the number
                // and postcode fields.
                if (disableTextPrediction)
                {
                    field.SetValue(JaldazoTextField.IsTextPredictionEnabledProperty, false);
                }

                BindingExtension placeholderBinding = new BindingExtension();
                // Placeholders bind to the shared language service, so they update when the
                // translations change without touching the address.
                placeholderBinding.Source = App.LanguageService;
                placeholderBinding.Path = placeholderPath;
                field.SetBinding(JaldazoTextField.PlaceholderProperty, ((IMarkupExtension<BindingBase>)placeholderBinding).ProvideValue(null));
                field.SetValue(JaldazoTextField.ReturnTypeProperty, ReturnType.Next);

                // The style target chain leaves out any binding, since the style is set on the
                // field itself.
                field.Style = (Style)ProvideValue(new StaticResourceExtension { Key = "JaldazoTextInput" }, new object[] { field, layout },
                    VisualElement.StyleProperty, nameScope, styleLine);

                BindingExtension textBinding = new BindingExtension();
                textBinding.Path = textPath;
                field.SetBinding(JaldazoTextField.TextProperty, ((IMarkupExtension<BindingBase>)textBinding).ProvideValue(null));

                return field;
            }

            /// <summary>
            /// This supplies a markup extension with the services it needs outside the XAML loader:
            /// the target chain, the name scope for references, the XAML type resolver and a line
            /// position for error messages.
            /// </summary>
            private object ProvideValue(IMarkupExtension extension, object[] targets, object targetProperty, INameScope nameScope, int line)
            {
                // The nearest targets come first and the inherited parentValues follow, so the
                // markup extension sees the innermost object first and can walk outward through
                // the tree.
                object[] parents = new object[parentValues.Length + targets.Length];
                Array.Copy(parentValues, 0, parents, targets.Length, parentValues.Length);
                Array.Copy(targets, 0, parents, 0, targets.Length);

                SimpleValueTargetProvider valueTargetProvider = new SimpleValueTargetProvider(parents, targetProperty, nameScope);
                XamlServiceProvider serviceProvider = new XamlServiceProvider();
                serviceProvider.Add(typeof(IProvideValueTarget), valueTargetProvider);
                serviceProvider.Add(typeof(IReferenceProvider), valueTargetProvider);

                XmlNamespaceResolver namespaceResolver = new XmlNamespaceResolver();
                namespaceResolver.Add("", "http://xamarin.com/schemas/2014/forms");
                namespaceResolver.Add("x", "http://schemas.microsoft.com/winfx/2009/xaml");
                namespaceResolver.Add("cc", "clr-namespace:Jaldazo.XamarinApp.Controls;assembly=Jaldazo.XamarinApp");
                namespaceResolver.Add("d", "http://xamarin.com/schemas/2014/forms/design");
                namespaceResolver.Add("mc", "http://schemas.openxmlformats.org/markup-compatibility/2006");
                namespaceResolver.Add("p", "clr-namespace:Jaldazo.XamarinApp.Views;assembly=Jaldazo.XamarinApp");
                namespaceResolver.Add("vm", "clr-namespace:Jaldazo.XamarinApp.ViewModels;assembly=Jaldazo.XamarinApp");
                namespaceResolver.Add("root", "clr-namespace:Jaldazo.XamarinApp;assembly=Jaldazo.XamarinApp");
                serviceProvider.Add(typeof(IXamlTypeResolver),
                    new XamlTypeResolver(namespaceResolver, typeof(AddAddressPage.PackingStationTemplateLoader).GetTypeInfo().Assembly));
                // The line numbers passed in only serve to place error messages when a resource or
                // reference cannot be resolved; the column is always 11.
                serviceProvider.Add(typeof(IXmlLineInfoProvider),
                    new XmlLineInfoProvider(new global::Xamarin.Forms.Xaml.XmlLineInfo(line, 11)));

                return extension.ProvideValue(serviceProvider);
            }
        }

        private object LoadPackstationAddressTemplate()
        {
            var layout = new JaldazoStackLayout();
            layout.Children.Add(CreateAddressField("Address_Forename", "AddAddress_FirstNamePlaceholder", "Forename", true));
            layout.Children.Add(CreateAddressField("Address_Name", "AddAddress_LastNamePlaceholder", "Name", true));
            layout.Children.Add(CreateAddressField("Address_PostNumber", "AddAddress_DhlPlaceholder", "PostNumber", false));
            layout.Children.Add(CreateAddressField("Address_PostOfficeNumber", "AddAddress_PostOfficePlaceholder", "PostOfficeNumber", false));
            layout.Children.Add(CreateAddressField("Address_PostCode", "AddAddress_PostCodePlaceholder", "PostCode", false));
            layout.Children.Add(CreateAddressField("Address_City", "AddAddress_PlacePlaceholder", "City", true));
            return layout;
        }

        private JaldazoTextField CreateAddressField(string errorKey, string placeholderKey, string textPath, bool disableTextPrediction)
        {
            var field = new JaldazoTextField();
            // The source is the page, so the path goes through BindingContext and follows it when
            // the view model is replaced. The errorKey becomes the FieldErrors indexer key.
            field.SetBinding(JaldazoTextField.ErrorTextProperty,
                new Binding("BindingContext.FieldErrors[" + errorKey + "]", converter: (IValueConverter)FindResource("Error"), source: this));
            // Only the name and city fields turn prediction off. The number and postcode fields
            // keep the control's default.
            if (disableTextPrediction)
                field.SetValue(JaldazoTextField.IsTextPredictionEnabledProperty, false);
            // This is bound rather than set once, so the placeholder follows the language
            // service's Translations.
            field.SetBinding(JaldazoTextField.PlaceholderProperty,
                new Binding("Translations[" + placeholderKey + "]", source: App.LanguageService));
            field.SetValue(JaldazoTextField.ReturnTypeProperty, ReturnType.Next);
            field.Style = (Style)FindResource("JaldazoTextInput");
            // With no source, this binds against the field's inherited BindingContext, so textPath
            // is relative to whatever context the layout receives.
            field.SetBinding(JaldazoTextField.TextProperty, new Binding(textPath));
            return field;
        }

        /// <summary>
        /// Builds the parcel-shop widget and the manual address fields in code, each bound to the
        /// page's view model.
        /// </summary>
        object LoadDataTemplate()
        {
            var webView = new JaldazoWebView
            {
                HeightRequest = 600,
                HorizontalOptions = LayoutOptions.Fill,
            };
            // The web view is bound to the whole binding context as its callback, so the page's
            // view model receives what the widget reports. The binding follows this page, so a
            // later change of BindingContext reaches the widget too.
            webView.SetBinding(JaldazoWebView.CallbackProperty, new Binding { Source = this, Path = "BindingContext" });
            webView.SetBinding(VisualElement.IsVisibleProperty,
                new Binding { Source = this, Path = "BindingContext.IsHermesPaketShopWidgetVisible" });
            webView.SetBinding(WebView.SourceProperty,
                new Binding { Source = this, Path = "BindingContext.HermesUrl" });

            var forenameField = new JaldazoTextField
            {
                IsTextPredictionEnabled = false,
                ReturnType = ReturnType.Next,
                Style = GetStaticResource<Style>("JaldazoTextInput")
            };
            forenameField.SetBinding(JaldazoTextField.ErrorTextProperty, new Binding { Source = this, Path = "BindingContext.FieldErrors[Address_Forename]", Converter = GetStaticResource<IValueConverter>("Error") });
            // Placeholders bind to the language service, so they update when its Translations
            // raise a change, independent of the page's binding context.
            forenameField.SetBinding(JaldazoTextField.PlaceholderProperty, new Binding { Source = App.LanguageService, Path = "Translations[AddAddress_FirstNamePlaceholder]" });
            // No Source is set, so this path resolves against the field's own inherited
            // BindingContext, unlike the error binding above, which goes through the page.
            forenameField.SetBinding(JaldazoTextField.TextProperty, new Binding { Path = "Forename" });

            var nameField = new JaldazoTextField
            {
                IsTextPredictionEnabled = false,
                ReturnType = ReturnType.Next,
                Style = GetStaticResource<Style>("JaldazoTextInput")
            };
            nameField.SetBinding(JaldazoTextField.ErrorTextProperty, new Binding { Source = this, Path = "BindingContext.FieldErrors[Address_Name]", Converter = GetStaticResource<IValueConverter>("Error") });
            nameField.SetBinding(JaldazoTextField.PlaceholderProperty, new Binding { Source = App.LanguageService, Path = "Translations[AddAddress_LastNamePlaceholder]" });
            nameField.SetBinding(JaldazoTextField.TextProperty, new Binding { Path = "Name" });

            var streetField = new JaldazoTextField
            {
                IsTextPredictionEnabled = false,
                ReturnType = ReturnType.Next,
                Style = GetStaticResource<Style>("JaldazoTextInput")
            };
            streetField.SetBinding(JaldazoTextField.ErrorTextProperty, new Binding { Source = this, Path = "BindingContext.FieldErrors[Address_Street]", Converter = GetStaticResource<IValueConverter>("Error") });
            streetField.SetBinding(JaldazoTextField.PlaceholderProperty, new Binding { Source = App.LanguageService, Path = "Translations[AddAddress_StreetNrPlaceholder]" });
            streetField.SetBinding(JaldazoTextField.TextProperty, new Binding { Path = "Street" });

            // Text prediction is left at its default here and on the post code field, unlike the
            // name, street and city fields, which turn it off.
            var paketShopNumberField = new JaldazoTextField
            {
                ReturnType = ReturnType.Next,
                Style = GetStaticResource<Style>("JaldazoTextInput")
            };
            paketShopNumberField.SetBinding(JaldazoTextField.ErrorTextProperty, new Binding { Source = this, Path = "BindingContext.FieldErrors[Address_PaketShopNumber]", Converter = GetStaticResource<IValueConverter>("Error") });
            paketShopNumberField.SetBinding(JaldazoTextField.PlaceholderProperty, new Binding { Source = App.LanguageService, Path = "Translations[AddAddress_ShopPlaceholder]" });
            paketShopNumberField.SetBinding(JaldazoTextField.TextProperty, new Binding { Path = "PaketShopNumber" });

            var postCodeField = new JaldazoTextField
            {
                ReturnType = ReturnType.Next,
                Style = GetStaticResource<Style>("JaldazoTextInput")
            };
            postCodeField.SetBinding(JaldazoTextField.ErrorTextProperty, new Binding { Source = this, Path = "BindingContext.FieldErrors[Address_PostCode]", Converter = GetStaticResource<IValueConverter>("Error") });
            postCodeField.SetBinding(JaldazoTextField.PlaceholderProperty, new Binding { Source = App.LanguageService, Path = "Translations[AddAddress_PostCodePlaceholder]" });
            postCodeField.SetBinding(JaldazoTextField.TextProperty, new Binding { Path = "PostCode" });

            var cityField = new JaldazoTextField
            {
                IsTextPredictionEnabled = false,
                ReturnType = ReturnType.Next,
                Style = GetStaticResource<Style>("JaldazoTextInput")
            };
            cityField.SetBinding(JaldazoTextField.ErrorTextProperty, new Binding { Source = this, Path = "BindingContext.FieldErrors[Address_City]", Converter = GetStaticResource<IValueConverter>("Error") });
            cityField.SetBinding(JaldazoTextField.PlaceholderProperty, new Binding { Source = App.LanguageService, Path = "Translations[AddAddress_PlacePlaceholder]" });
            cityField.SetBinding(JaldazoTextField.TextProperty, new Binding { Path = "City" });

            // The negative horizontal margin widens the button by 8 on each side beyond the
            // stack's content area.
            var changeButton = new JaldazoButton
            {
                Margin = new Thickness(-8, 0, -8, 0),
                Style = GetStaticResource<Style>("ButtonLWithBorder")
            };
            changeButton.SetBinding(Button.CommandProperty, new Binding { Source = this, Path = "BindingContext.ChangeHermesPaketShopCommand" });
            changeButton.SetBinding(Button.TextProperty, new Binding { Source = App.LanguageService, Path = "Translations[AddAddress_Change]" });

            var addressFields = new JaldazoStackLayout
            {
                Children =
                {
                    forenameField,
                    nameField,
                    streetField,
                    paketShopNumberField,
                    postCodeField,
                    cityField,
                    changeButton
                }
            };
            // Bound to the same flag as the web view but inverted, so exactly one of the widget
            // and the manual fields is visible at a time.
            addressFields.SetBinding(VisualElement.IsVisibleProperty,
                new Binding { Source = this, Path = "BindingContext.IsHermesPaketShopWidgetVisible", Converter = GetStaticResource<IValueConverter>("inverseBooleanConverter") });

            // The web view comes first, so when it is hidden the manual fields take its place at
            // the top.
            return new JaldazoStackLayout
            {
                Children =
                {
                    webView,
                    addressFields
                }
            };
        }

        /// <summary>
        /// Looks the key up in this page's resources first, then in the application's. A missing
        /// key, or a value of another type, yields null through "as" when found on the page;
        /// Application.Current.Resources[key] throws KeyNotFoundException when the key is in
        /// neither.
        /// </summary>
        T GetStaticResource<T>(string key) where T : class
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value as T;

            return Application.Current.Resources[key] as T;
        }

        /// <summary>
        /// Builds the search-plus-list template whose search command comes from the control the
        /// template is applied to, not from the page model.
        /// </summary>
        private ControlTemplate CreateAddressSearchTemplate()
        {
            return new ControlTemplate(() =>
            {
                var layout = new JaldazoStackLayout();
                layout.Children.Add(CreateSearchRow(new Binding("SearchCommand", source: RelativeBindingSource.TemplatedParent)));
                layout.Children.Add(CreateAddressesView());
                return layout;
            });
        }

        /// <summary>
        /// Variant whose search command is resolved from the nearest ancestor binding context of
        /// type AddAddressPageModel, and whose list shows a "No results" label when Addresses is
        /// empty.
        /// </summary>
        private ControlTemplate CreateAddressSearchWithEmptyViewTemplate()
        {
            return new ControlTemplate(() =>
            {
                var layout = new JaldazoStackLayout();
                var pageModelSource = new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(AddAddressPageModel));
                layout.Children.Add(CreateSearchRow(new Binding("SearchCommand", source: pageModelSource)));

                var addresses = CreateAddressesView();
                addresses.EmptyViewTemplate = new DataTemplate(() => new Label
                {
                    Style = FindStyle("Netto14CenterRegularBlack"),
                    Text = "No results"
                });
                layout.Children.Add(addresses);
                return layout;
            });
        }

        private View CreateSearchRow(BindingBase searchCommandBinding)
        {
            var row = new JaldazoStackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 4,
                VerticalOptions = LayoutOptions.Start,
                HeightRequest = 40
            };

            var searchBar = new JaldazoSearchBar { HorizontalOptions = LayoutOptions.FillAndExpand };
            // The placeholder is bound to the language service, so it updates when translations
            // change, independent of the binding context.
            searchBar.SetBinding(JaldazoSearchBar.PlaceHolderTextProperty, new Binding("Translations[AddAddress_Search]", source: App.LanguageService));
            searchBar.SetBinding(JaldazoSearchBar.SearchCommandProperty, searchCommandBinding);
            // Two-way, so typed text flows back into SearchText on the current binding context.
            searchBar.SetBinding(JaldazoSearchBar.TextProperty, new Binding("SearchText", BindingMode.TwoWay));
            searchBar.SetBinding(JaldazoSearchBar.TextChangedCommandProperty, new Binding("SearchTextChangedCommand", source: RelativeBindingSource.TemplatedParent));

            row.Children.Add(searchBar);
            return row;
        }

        private CollectionView CreateAddressesView()
        {
            var addresses = new CollectionView
            {
                VerticalOptions = LayoutOptions.Fill,
                ItemTemplate = new DataTemplate(() => new JaldazoPackingAddressControl())
            };
            addresses.SetBinding(ItemsView.ItemsSourceProperty, new Binding("Addresses"));
            return addresses;
        }

        private Style FindStyle(string key)
        {
            // A page-level style overrides an application-level one with the same key; if neither
            // has the key, the application indexer throws.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return (Style)value;

            return (Style)Application.Current.Resources[key];
        }

        /// <summary>
        /// Builds the address form: name fields stacked, street and house number sharing one row at
        /// 3:1 width, then post code, city and the cancel button.
        /// </summary>
        private object LoadAddressFieldsTemplate() {
            var languageService = App.LanguageService;
            var layout = new JaldazoStackLayout();

            var forenameField = CreateAddressTextField("Address_Forename", "AddAddress_FirstNamePlaceholder", "Forename", 1, languageService);
            forenameField.SetValue(JaldazoTextField.IsTextPredictionEnabledProperty, false);
            forenameField.SetValue(JaldazoTextField.ReturnTypeProperty, ReturnType.Next);
            layout.Children.Add(forenameField);

            var nameField = CreateAddressTextField("Address_Name", "AddAddress_LastNamePlaceholder", "Name", 2, languageService);
            nameField.SetValue(JaldazoTextField.IsTextPredictionEnabledProperty, false);
            nameField.SetValue(JaldazoTextField.ReturnTypeProperty, ReturnType.Next);
            layout.Children.Add(nameField);

            var streetGrid = new JaldazoGrid();
            streetGrid.ColumnDefinitions = new ColumnDefinitionCollection {
                new ColumnDefinition { Width = new GridLength(3, GridUnitType.Star) },
                new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
            };

            var streetField = CreateAddressTextField("Address_Street", "AddAddress_StreetPlaceholder", "Street", 3, languageService);
            Grid.SetColumn(streetField, 0);
            streetField.SetValue(JaldazoTextField.IsTextPredictionEnabledProperty, false);
            streetField.SetValue(JaldazoTextField.ReturnTypeProperty, ReturnType.Next);
            streetGrid.Children.Add(streetField);

            var houseNumberField = CreateAddressTextField("Address_HouseNumber", "AddAddress_NrPlaceholder", "HouseNumber", 4, languageService);
            Grid.SetColumn(houseNumberField, 1);
            houseNumberField.Margin = new Thickness(8, 0, 0, 0);
            houseNumberField.SetValue(JaldazoTextField.IsTextPredictionEnabledProperty, false);
            houseNumberField.SetValue(JaldazoTextField.ReturnTypeProperty, ReturnType.Next);
            streetGrid.Children.Add(houseNumberField);

            layout.Children.Add(streetGrid);

            var postCodeGrid = new JaldazoGrid();
            var postCodeField = CreateAddressTextField("Address_PostCode", "AddAddress_PostCodePlaceholder", "PostCode", 6, languageService);
            // Post code keeps text prediction at its default and sets ReturnType.Next, like the
            // fields above it.
            postCodeField.SetValue(JaldazoTextField.ReturnTypeProperty, ReturnType.Next);
            postCodeGrid.Children.Add(postCodeField);
            layout.Children.Add(postCodeGrid);

            var cityGrid = new JaldazoGrid();
            var cityField = CreateAddressTextField("Address_City", "AddAddress_PlacePlaceholder", "City", 7, languageService);
            // City is the last text field, so its return type is left at the default instead of
            // Next.
            cityField.SetValue(JaldazoTextField.IsTextPredictionEnabledProperty, false);
            cityGrid.Children.Add(cityField);
            layout.Children.Add(cityGrid);

            var cancelButton = new JaldazoButton();
            cancelButton.SetBinding(Button.CommandProperty, new Binding("CancelSelectCommand"));
            cancelButton.Style = (Style)LookupStaticResource("ButtonXSWithBorder");
            // Thickness(1, 24) gives 1 left and right and 24 top and bottom.
            cancelButton.Margin = new Thickness(1, 24);
            cancelButton.FontSize = 18;
            cancelButton.HeightRequest = 48;
            cancelButton.SetBinding(Button.TextProperty, new Binding("Translations[ChangePackingStation]", source: languageService));
            layout.Children.Add(cancelButton);

            return layout;
        }

        private JaldazoTextField CreateAddressTextField(string errorKey, string placeholderKey, string textPath, int tabIndex, object languageService) {
            var field = new JaldazoTextField();
            // The error binding uses this page as source and walks through BindingContext, so it
            // follows whichever view model is set on the page rather than the field's own context.
            field.SetBinding(JaldazoTextField.ErrorTextProperty,
                new Binding("BindingContext.FieldErrors[" + errorKey + "]", converter: (IValueConverter)LookupStaticResource("Error"), source: this));
            field.SetBinding(JaldazoTextField.PlaceholderProperty,
                new Binding("Translations[" + placeholderKey + "]", source: languageService));
            field.Style = (Style)LookupStaticResource("JaldazoTextInput");
            // Tab order runs 1, 2, 3, 4, then 6 and 7; only relative order matters, so the gap
            // after 4 leaves the sequence intact.
            field.TabIndex = tabIndex;
            // No source is given, so Text binds against the field's inherited BindingContext,
            // normally the page's view model.
            field.SetBinding(JaldazoTextField.TextProperty, new Binding(textPath));
            return field;
        }

        /// <summary>
        /// The page's own resources win over application-wide ones with the same key; a missing key
        /// yields null, which the callers' casts pass on as a null style or converter.
        /// </summary>
        private object LookupStaticResource(string key) {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }

        /// <summary>
        /// What the template loaders created in InitializeComponent are given: the objects the
        /// template sits in, innermost first, and the page.
        /// </summary>
        private abstract class TemplateLoaderBase
        {
            internal object[] parentValues;
            internal AddAddressPage root;
        }

        private sealed class ChooseCountryTemplateLoader : TemplateLoaderBase
        {
            internal object LoadDataTemplate() => root.CreateCountryRowTemplate().CreateContent();
        }

        private sealed class PostOfficeTemplateLoader : TemplateLoaderBase
        {
            internal object LoadDataTemplate() => root.LoadPackstationAddressTemplate();
        }

        private sealed class HermesShopTemplateLoader : TemplateLoaderBase
        {
            internal object LoadDataTemplate() => root.LoadDataTemplate();
        }

        private sealed class PackingStationSelectedTemplateLoader : TemplateLoaderBase
        {
            internal object LoadDataTemplate() => root.LoadAddressFieldsTemplate();
        }

        // The two Austrian searches start from their search text; the PostNord service point
        // search runs the page model's SearchCommand and shows "No results" for an empty list.
        // Each is the template's content itself, so it gets the address as binding context (a
        // control template's root gets none, and the typed text reached no address).
        private sealed class AustrianPackingStationTemplateLoader : TemplateLoaderBase
        {
            internal object LoadDataTemplate() => root.CreateAddressSearchTemplate().CreateContent();
        }

        private sealed class AustrianPostOfficeTemplateLoader : TemplateLoaderBase
        {
            internal object LoadDataTemplate() => root.CreateAddressSearchTemplate().CreateContent();
        }

        private sealed class PostNordServicePointTemplateLoader : TemplateLoaderBase
        {
            internal object LoadDataTemplate() => root.CreateAddressSearchWithEmptyViewTemplate().CreateContent();
        }
    }
}
