namespace Jaldazo.XamarinApp.Views {
    using System;
    using System.Reflection;
    using Xamarin.Forms;
    using Xamarin.Forms.Internals;
    using Xamarin.Forms.Xaml;
    using Xamarin.Forms.Xaml.Internals;
    using Jaldazo.XamarinApp.Controls;
    
    
    /// <summary>
    /// AddAddressPage
    /// </summary>
    [global::Xamarin.Forms.Xaml.XamlFilePathAttribute("Views\\Addresses\\Add\\AddAddressPage.xaml")]
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class AddAddressPage : Jaldazo.XamarinApp.Views.PageBase {
        
        private sealed partial class sx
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
                    new XamlTypeResolver(namespaceResolver, typeof(AddAddressPage.sx).GetTypeInfo().Assembly));
                // The line numbers passed in only serve to place error messages when a resource or
                // reference cannot be resolved; the column is always 11.
                serviceProvider.Add(typeof(IXmlLineInfoProvider),
                    new XmlLineInfoProvider(new global::Xamarin.Forms.Xaml.XmlLineInfo(line, 11)));

                return extension.ProvideValue(serviceProvider);
            }
        }
    }
}
