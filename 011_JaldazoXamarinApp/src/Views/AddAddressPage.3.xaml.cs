using System.Collections.Generic;
using Jaldazo.XamarinApp.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    public partial class AddAddressPage : PageBase
    {
        [System.CodeDom.Compiler.GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private PageBase _page;

        private void __InitComponentRuntime()
        {
            this.LoadFromXaml(typeof(AddAddressPage));
            _page = this.FindByName<PageBase>("_page");
        }

        private sealed class AddressTypeTemplate
        {
            internal object[] parentValues;
            internal AddAddressPage root;

            public AddressTypeTemplate()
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
    }
}
