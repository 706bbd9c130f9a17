using Jaldazo.XamarinApp.Controls;
using Jaldazo.XamarinApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddAddressPage : PageBase
    {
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
    }
}
