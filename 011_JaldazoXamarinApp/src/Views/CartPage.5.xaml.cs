using Jaldazo.Shop.ViewModels;
using Jaldazo.XamarinApp.Controls;
using Jaldazo.XamarinApp.ViewModels;


using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace Jaldazo.XamarinApp.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CartPage : PageBase
	{
		private sealed partial class tv
		{
			/// <summary>
			/// Builds one cart row in code and binds each property to the matching member of the
			/// entry that is the row's binding context.
			/// </summary>
			internal object LoadDataTemplate()
			{
				JaldazoDefaultRow row = new JaldazoDefaultRow();

				row.SetBinding(VisualElement.BackgroundColorProperty,
					new Binding("BackgroundColor", converter: FindConverter("colorConverter")));
				// DividerType drives three properties below through different converters: color,
				// margin and ShowDivider.
				row.SetBinding(JaldazoDefaultRow.DividerColorProperty,
					new Binding("DividerType", converter: FindConverter("dividerColorConverter")));
				row.SetBinding(JaldazoDefaultRow.DividerMarginProperty,
					new Binding("DividerType", converter: FindConverter("dividerMarginConverter")));
				row.SetBinding(JaldazoDefaultRow.LeftImageProperty,
					new Binding("LeftImageUrl", converter: FindConverter("ImageUrlConverter")));
				row.SetBinding(JaldazoDefaultRow.LeftTextProperty, new Binding("LeftText"));
				row.SetBinding(JaldazoDefaultRow.LeftText2Property, new Binding("LeftText2"));
				row.SetBinding(JaldazoDefaultRow.LeftText2MarginProperty,
					new Binding("LeftText2Margin", converter: FindConverter("StringToThicknessConverter")));
				row.SetBinding(JaldazoDefaultRow.LeftText2StyleProperty,
					new Binding("LeftText2Style", converter: FindConverter("StringToStyleConverter")));
				row.SetBinding(JaldazoDefaultRow.LeftTextStyleProperty,
					new Binding("LeftTextStyle", converter: FindConverter("StringToStyleConverter")));
				row.SetBinding(JaldazoDefaultRow.RightImageProperty,
					new Binding("RightImageUrl", converter: FindConverter("ImageUrlConverter")));
				// The command is looked up on the nearest ancestor whose binding context is a
				// CartPageModel, not on the entry itself, so every row runs the same page command.
				row.SetBinding(JaldazoDefaultRow.RightImageClickedCommandProperty,
					new Binding("RightImageTappedCommand",
						source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(CartPageModel))));
				row.SetBinding(JaldazoDefaultRow.RightTextProperty, new Binding("RightText"));
				row.SetBinding(JaldazoDefaultRow.RightTextStyleProperty,
					new Binding("RightTextStyle", converter: FindConverter("StringToStyleConverter")));
				// Padding uses the same converter key as the margin.
				row.SetBinding(JaldazoDefaultRow.RowMarginProperty,
					new Binding("MarginType", converter: FindConverter("MarginTypeToThicknessConverter")));
				row.SetBinding(JaldazoDefaultRow.RowPaddingProperty,
					new Binding("PaddingType", converter: FindConverter("MarginTypeToThicknessConverter")));
				row.SetBinding(JaldazoDefaultRow.ShowDividerProperty,
					new Binding("DividerType", converter: FindConverter("dividerConverter")));

				return row;
			}

			/// <summary>
			/// Searches the parent elements' resources first and then the application's, and
			/// returns the first entry found under the key; this returns null when the key is
			/// missing or the entry is not an IValueConverter, and the binding then passes values
			/// through unconverted.
			/// </summary>
			private IValueConverter FindConverter(string key)
			{
				if (parentValues != null)
				{
					foreach (object parent in parentValues)
					{
						if (parent is VisualElement element
							&& element.Resources != null
							&& element.Resources.TryGetValue(key, out object value))
						{
							// Stops at the first parent that holds the key, even if the value is
							// not a converter, so a later parent or the application is never
							// asked.
							return value as IValueConverter;
						}
					}
				}

				if (Application.Current != null
					&& Application.Current.Resources != null
					&& Application.Current.Resources.TryGetValue(key, out object appValue))
				{
					return appValue as IValueConverter;
				}

				return null;
			}
		}
	}
}
