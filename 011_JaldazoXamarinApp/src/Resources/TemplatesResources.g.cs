#pragma warning disable 1591

namespace Jaldazo.XamarinApp.Resources {
    
    
    public partial class TemplatesResources : global::Xamarin.Forms.ResourceDictionary {

        private sealed partial class ez
        {
            internal object LoadDataTemplate()
            {
                var row = new global::Jaldazo.XamarinApp.Controls.JaldazoDefaultRow();

                row.SetBinding(global::Jaldazo.XamarinApp.Controls.JaldazoDefaultRow.DividerColorProperty,
                    new global::Xamarin.Forms.Binding("DividerType", converter: (global::Xamarin.Forms.IValueConverter)FindResource("dividerColorConverter")));
                row.SetBinding(global::Jaldazo.XamarinApp.Controls.JaldazoDefaultRow.DividerMarginProperty,
                    new global::Xamarin.Forms.Binding("DividerType", converter: (global::Xamarin.Forms.IValueConverter)FindResource("dividerMarginConverter")));
                row.SetBinding(global::Jaldazo.XamarinApp.Controls.JaldazoDefaultRow.LeftTextProperty,
                    new global::Xamarin.Forms.Binding("LeftText"));
                row.SetBinding(global::Jaldazo.XamarinApp.Controls.JaldazoDefaultRow.LeftTextStyleProperty,
                    new global::Xamarin.Forms.Binding("LeftTextStyle", converter: (global::Xamarin.Forms.IValueConverter)FindResource("StringToStyleConverter")));
                row.SetBinding(global::Jaldazo.XamarinApp.Controls.JaldazoDefaultRow.RightImageProperty,
                    new global::Xamarin.Forms.Binding("RightImageUrl", converter: (global::Xamarin.Forms.IValueConverter)FindResource("ImageUrlConverter")));
                row.SetBinding(global::Jaldazo.XamarinApp.Controls.JaldazoDefaultRow.RowMarginProperty,
                    new global::Xamarin.Forms.Binding("MarginType", converter: (global::Xamarin.Forms.IValueConverter)FindResource("MarginTypeToThicknessConverter")));
                row.SetBinding(global::Jaldazo.XamarinApp.Controls.JaldazoDefaultRow.ShowDividerProperty,
                    new global::Xamarin.Forms.Binding("DividerType", converter: (global::Xamarin.Forms.IValueConverter)FindResource("dividerConverter")));

                return row;
            }

            private object FindResource(string key)
            {
                if (parentValues != null)
                {
                    foreach (var parent in parentValues)
                    {
                        var resources = parent as global::Xamarin.Forms.ResourceDictionary
                            ?? (parent as global::Xamarin.Forms.VisualElement)?.Resources;
                        if (resources != null && resources.TryGetValue(key, out var value))
                            return value;
                    }
                }

                var appResources = global::Xamarin.Forms.Application.Current?.Resources;
                if (appResources != null && appResources.TryGetValue(key, out var appValue))
                    return appValue;

                throw new global::System.Collections.Generic.KeyNotFoundException("StaticResource not found for key " + key);
            }
        }
    }
}
