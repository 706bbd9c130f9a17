using Xamarin.Forms;
using Jaldazo.XamarinApp.Controls;
using Jaldazo.XamarinApp.Effects;
using Jaldazo.XamarinApp.ViewModels;

namespace Jaldazo.XamarinApp.Resources
{
	public partial class TemplatesResources: ResourceDictionary
	{
		/// <summary>
		/// Looks in this dictionary first, then the application resources; returns null when the
		/// key is in neither.
		/// </summary>
		private object FindResource(string key)
		{
			if (TryGetValue(key, out var value))
				return value;
			if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
				return value;
			return null;
		}

		/// <summary>
		/// Binds to the nearest ancestor whose binding context is a BasePageModel, so template
		/// commands reach the page even though the template's own context is the item.
		/// </summary>
		private static Binding PageModelBinding(string path)
		{
			return new Binding(path, source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(BasePageModel)));
		}

		private object CreateImageTextTemplate()
		{
			var grid = new JaldazoGrid
			{
				Margin = new Thickness(0),
				Padding = new Thickness(0),
				ColumnSpacing = 0
			};
			grid.SetBinding(VisualElement.HeightRequestProperty, "Height");

			var image = new Image
			{
				Aspect = Aspect.AspectFill,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};
			// A cast of null yields a null converter, so a missing ImageUrlConverter leaves the
			// raw ImageUrl unconverted.
			image.SetBinding(Image.SourceProperty, new Binding("ImageUrl", converter: (IValueConverter)FindResource("ImageUrlConverter")));
			grid.Children.Add(image);

			var textStack = new JaldazoStackLayout
			{
				Margin = new Thickness(32, 0, 0, 40),
				VerticalOptions = LayoutOptions.End
			};

			var titleLabel = new Label
			{
				Style = (Style)FindResource("Ardolos24LeftRegularBlack")
			};
			titleLabel.SetBinding(Label.TextProperty, "Text");
			textStack.Children.Add(titleLabel);

			var subtitleLabel = new Label
			{
				Style = (Style)FindResource("Netto32LeftRegularBlack")
			};
			subtitleLabel.SetBinding(Label.TextProperty, "Text2");
			textStack.Children.Add(subtitleLabel);

			grid.Children.Add(textStack);
			return grid;
		}

		private object CreateSpacerTemplate()
		{
			var grid = new JaldazoGrid
			{
				Margin = new Thickness(0),
				Padding = new Thickness(0),
				BackgroundColor = Color.Transparent,
				ColumnSpacing = 0
			};
			var row = new RowDefinition();
			// The spacer's height comes only from this bound row, since the grid holds no
			// children.
			row.SetBinding(RowDefinition.HeightProperty, "Height");
			grid.RowDefinitions.Add(row);
			return grid;
		}

		private object CreateSortAndFilterTemplate()
		{
			var box = new JaldazoSortAndFilterBox
			{
				Margin = new Thickness(0),
				Padding = new Thickness(0)
			};
			box.SetBinding(JaldazoSortAndFilterBox.BadgeTextProperty, PageModelBinding("FilterBadgeText"));
			box.SetBinding(JaldazoSortAndFilterBox.FilterTappedCommandProperty, PageModelBinding("FilterTappedCommand"));
			box.HeightRequest = 64.5;
			box.SetBinding(JaldazoSortAndFilterBox.SortTappedCommandProperty, PageModelBinding("SortingTappedCommand"));
			box.Effects.Add(new FixiOSCollectionViewCellShiftEffect());
			return box;
		}

		private object CreateSearchBarTemplate()
		{
			var searchBar = new JaldazoSearchBar
			{
				Padding = new Thickness(16, 16, 16, 8)
			};
			// The placeholder is bound to the language service rather than the item, so it updates
			// through the indexer when the translations change.
			searchBar.SetBinding(JaldazoSearchBar.PlaceHolderTextProperty, new Binding("Translations[JaldazoSearchBar_ProductPlaceholder]", source: App.LanguageService));
			searchBar.SetBinding(JaldazoSearchBar.SearchCommandProperty, PageModelBinding("ItemTappedCommand"));
			// OneWay means typing in the bar never writes back to the item's Query; the typed text
			// reaches the page model only through the search command.
			searchBar.SetBinding(JaldazoSearchBar.TextProperty, new Binding("Query", BindingMode.OneWay));
			return searchBar;
		}
	}
}
