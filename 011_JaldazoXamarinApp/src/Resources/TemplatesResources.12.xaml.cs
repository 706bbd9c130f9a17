using Xamarin.Forms;
using Xamarin.Forms.Internals;

using Jaldazo.XamarinApp.Controls;
using Jaldazo.XamarinApp.ViewModels;

namespace Jaldazo.XamarinApp.Resources {
	public partial class TemplatesResources : ResourceDictionary {

		private sealed partial class fy {

			internal object LoadDataTemplate()
			{
				var layout = new JaldazoStackLayout();
				// A fresh name scope per template instance keeps names registered inside one
				// generated item apart from those in the page and in its sibling items.
				NameScope.SetNameScope(layout, new NameScope());

				var noResultsLayout = new JaldazoStackLayout();
				noResultsLayout.Padding = new Thickness(16, 16, 16, 24);
				noResultsLayout.BackgroundColor = (Color)FindResource("ColorBeige");

				var titleLabel = new JaldazoLabel();
				titleLabel.Margin = new Thickness(0, 0, 0, 8);
				titleLabel.Style = (Style)FindResource("Netto16CenterBoldBlack");
				titleLabel.SetBinding(Label.TextProperty, new Binding("LanguageService.Translations[TemplatesResources_NoResults]"));
				noResultsLayout.Children.Add(titleLabel);

				var messageLabel = new JaldazoLabel();
				messageLabel.Margin = new Thickness(0, 0, 0, 24);
				messageLabel.Style = (Style)FindResource("Netto14CenterRegularBlack");
				// The spans run in reading order: the search prefix, the term in fuchsia, then the
				// negative text. Reordering them changes the sentence.
				var message = new FormattedString();
				var searchSpan = new Span();
				searchSpan.SetBinding(Span.TextProperty, new Binding("LanguageService.Translations[TemplatesResources_Search]"));
				message.Spans.Add(searchSpan);
				var searchTermSpan = new Span();
				searchTermSpan.SetBinding(Span.TextProperty, new Binding("SearchTerm"));
				searchTermSpan.TextColor = (Color)FindResource("ColorFuchsia");
				message.Spans.Add(searchTermSpan);
				var negativeSpan = new Span();
				negativeSpan.SetBinding(Span.TextProperty, new Binding("LanguageService.Translations[TemplatesResources_Negative]"));
				message.Spans.Add(negativeSpan);
				messageLabel.FormattedText = message;
				noResultsLayout.Children.Add(messageLabel);

				var backButton = new JaldazoButton();
				// The command is looked up on the nearest ancestor whose BindingContext is a
				// BasePageModel, not on the item's own context, which only supplies SearchTerm and
				// the translations.
				var pageModelSource = new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(BasePageModel));
				backButton.SetBinding(Button.CommandProperty, new Binding("ClosePageCommand", source: pageModelSource));
				backButton.Style = (Style)FindResource("ButtonLBlack");
				backButton.SetBinding(Button.TextProperty, new Binding("LanguageService.Translations[TemplatesResources_Back]"));
				noResultsLayout.Children.Add(backButton);

				layout.Children.Add(noResultsLayout);
				layout.Children.Add(new JaldazoDivider());

				var forYouLabel = new Label();
				forYouLabel.Margin = new Thickness(0, 16, 0, 8);
				forYouLabel.HorizontalOptions = LayoutOptions.Center;
				forYouLabel.HorizontalTextAlignment = TextAlignment.Center;
				forYouLabel.Style = (Style)FindResource("Netto14CenterRegularBlack");
				forYouLabel.SetBinding(Label.TextProperty, new Binding("LanguageService.Translations[TemplatesResources_ForYou]"));
				layout.Children.Add(forYouLabel);

				return layout;
			}

			/// <summary>
			/// Resolves a resource key nearest-first: each enclosing ResourceDictionary in
			/// parentValues, then root, then the application's resources. The first match wins, so
			/// a local key hides an app-wide one.
			/// </summary>
			private object FindResource(string key)
			{
				if (parentValues != null)
				{
					foreach (var parent in parentValues)
					{
						if (parent is ResourceDictionary dictionary && dictionary.TryGetValue(key, out var value))
							return value;
					}
				}
				if (root != null && root.TryGetValue(key, out var rootValue))
					return rootValue;
				// Last resort. Application.Current.Resources[key] throws KeyNotFoundException for
				// a key defined nowhere, so every style and colour name above has to exist in some
				// scope.
				return Application.Current.Resources[key];
			}
		}
	}
}
