using Jaldazo.Shop.ViewModels;
using Jaldazo.XamarinApp.Controls;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Resources {

	public partial class TemplatesResources : ResourceDictionary {

		private sealed partial class ProductCarouselItemTemplateLoader {

			internal object LoadDataTemplate() {
				// One fixed column of 135 makes the 135 high first row a square picture slot, and
				// it also caps both labels at 135 wide, which is where the ellipsis cuts in.
				JaldazoGrid card = new JaldazoGrid {
					Padding = new Thickness(16),
					BackgroundColor = Color.White,
					ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("135"),
					ColumnSpacing = 0,
					RowDefinitions = (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("135, auto, auto"),
				};

				Image image = new Image {
					Aspect = Aspect.AspectFill,
					HorizontalOptions = LayoutOptions.Start,
				};
				// Binds to the item's ImageUrl through the ImageUrlConverter resource; if that key
				// is not found, the cast passes null and the binding gets no converter.
				image.SetBinding(Image.SourceProperty, new Binding(nameof(ProductCarouselItemViewModel.ImageUrl), converter: (IValueConverter)FindResource("ImageUrlConverter")));
				image.VerticalOptions = LayoutOptions.Start;
				card.Children.Add(image);

				Label manufacturerLabel = new Label {
					Margin = new Thickness(0, 8, 0, 0),
					LineBreakMode = LineBreakMode.TailTruncation,
					Style = (Style)FindResource("Netto14LeftBoldBlack"),
				};
				// Row 1 sits under the picture; the 8 top margin separates the maker's name from
				// it.
				Grid.SetRow(manufacturerLabel, 1);
				manufacturerLabel.SetBinding(Label.TextProperty, nameof(ProductCarouselItemViewModel.Manufacturer));
				manufacturerLabel.TextColor = Color.Black;
				card.Children.Add(manufacturerLabel);

				Label descriptionLabel = new Label {
					LineBreakMode = LineBreakMode.TailTruncation,
					Style = (Style)FindResource("Netto14LeftRegularBlack"),
				};
				Grid.SetRow(descriptionLabel, 2);
				descriptionLabel.SetBinding(Label.TextProperty, nameof(ProductCarouselItemViewModel.Description));
				card.Children.Add(descriptionLabel);

				BoxView divider = new BoxView {
					BackgroundColor = Color.WhiteSmoke,
				};
				// Column 1 of the container is 4 wide, so the divider is a 4 wide strip to the
				// right of the card, which fills the star column.
				Grid.SetColumn(divider, 1);

				JaldazoGrid container = new JaldazoGrid {
					ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("*,4"),
					ColumnSpacing = 0,
					RowSpacing = 16,
				};
				container.Children.Add(card);
				container.Children.Add(divider);
				return container;
			}

			/// <summary>
			/// The root dictionary wins over application resources for the same key; a key found in
			/// neither gives null.
			/// </summary>
			private object FindResource(string key) {
				object value;
				if (root != null && root.TryGetValue(key, out value)) {
					return value;
				}
				if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value)) {
					return value;
				}
				return null;
			}
		}

		private sealed partial class NextTemplateLoader {
			internal object[] parentValues;
			internal TemplatesResources root;
		}
	}
}
