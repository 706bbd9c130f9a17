using System.Collections.Generic;
using Jaldazo.XamarinApp.Controls;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Resources
{
    public partial class TemplatesResources : ResourceDictionary
    {
        private sealed partial class ey
        {
            /// <summary>
            /// Every binding is resolved up front, so one missing converter key stops the row from
            /// being built.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var row = new JaldazoDefaultRow();
                row.SetBinding(VisualElement.BackgroundColorProperty, new Binding("BackgroundColor", converter: FindConverter("colorConverter")));
                // DividerType drives three properties (color, margin and visibility) through
                // different converters, so changing its values affects all three.
                row.SetBinding(JaldazoDefaultRow.DividerColorProperty, new Binding("DividerType", converter: FindConverter("dividerColorConverter")));
                row.SetBinding(JaldazoDefaultRow.DividerMarginProperty, new Binding("DividerType", converter: FindConverter("dividerMarginConverter")));
                row.SetBinding(JaldazoDefaultRow.LeftImageProperty, new Binding("LeftImageUrl", converter: FindConverter("ImageUrlConverter")));
                row.SetBinding(JaldazoDefaultRow.LeftTextProperty, new Binding("LeftText"));
                row.SetBinding(JaldazoDefaultRow.LeftText2Property, new Binding("LeftText2"));
                row.SetBinding(JaldazoDefaultRow.LeftText2MarginProperty, new Binding("LeftText2Margin", converter: FindConverter("StringToThicknessConverter")));
                row.SetBinding(JaldazoDefaultRow.LeftText2StyleProperty, new Binding("LeftText2Style", converter: FindConverter("StringToStyleConverter")));
                row.SetBinding(JaldazoDefaultRow.LeftTextStyleProperty, new Binding("LeftTextStyle", converter: FindConverter("StringToStyleConverter")));
                row.SetBinding(JaldazoDefaultRow.RightImageProperty, new Binding("RightImageUrl", converter: FindConverter("ImageUrlConverter")));
                row.SetBinding(JaldazoDefaultRow.RightTextProperty, new Binding("RightText"));
                row.SetBinding(JaldazoDefaultRow.RightTextStyleProperty, new Binding("RightTextStyle", converter: FindConverter("StringToStyleConverter")));
                // Margin and padding share one converter, so both read the same kind of value.
                row.SetBinding(JaldazoDefaultRow.RowMarginProperty, new Binding("MarginType", converter: FindConverter("MarginTypeToThicknessConverter")));
                row.SetBinding(JaldazoDefaultRow.RowPaddingProperty, new Binding("PaddingType", converter: FindConverter("MarginTypeToThicknessConverter")));
                row.SetBinding(JaldazoDefaultRow.ShowDividerProperty, new Binding("DividerType", converter: FindConverter("dividerConverter")));
                return row;
            }

            /// <summary>
            /// Resolves a converter the way a StaticResource lookup would: each entry of
            /// parentValues in order, then the application's resources; the first match wins, so a
            /// nearer dictionary shadows one further out.
            /// </summary>
            private IValueConverter FindConverter(string key)
            {
                object value;
                foreach (var parent in parentValues)
                {
                    // The cast throws if the key holds something other than an IValueConverter.
                    if (parent is ResourceDictionary dictionary && dictionary.TryGetValue(key, out value))
                        return (IValueConverter)value;
                    if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out value))
                        return (IValueConverter)value;
                }
                // Application resources are checked only after every parent has missed, and are
                // skipped when there is no current application.
                if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                    return (IValueConverter)value;
                // A missing key fails the whole template build rather than leaving a binding
                // without its converter.
                throw new KeyNotFoundException("StaticResource not found for key " + key);
            }
        }
    }
}
