/*
 * Builds the view tree for a returned order's shipping timeline: a contact button above a
 * two-column grid, with a grey vertical line, five icon frames in column 0 and matching step
 * labels in column 1. Each step sits on an even row, with star-height rows between steps. Styles
 * and colours are looked up through GetResource, which searches parentValues before the
 * application-wide resources. FindCard uses the same sequence to supply the contact command. The
 * Pay step's icon and label are both bound to IsPaidItemVisible on the inherited binding context.
 */
using Jaldazo.Utils.Extensions;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls
{
	public partial class ShippingInformationCard : ContentView
	{
		private sealed partial class ShippingStepsTemplate
		{
			/// <summary>
			/// Each call builds a new, independent tree, so every templated item gets its own
			/// controls and bindings.
			/// </summary>
			internal object LoadDataTemplate()
			{
				var root = new JaldazoStackLayout
				{
					Margin = new Thickness(0, 16, 0, 0)
				};

				var contactLayout = new JaldazoStackLayout
				{
					Margin = new Thickness(0, 0, 0, 24),
					Orientation = StackOrientation.Horizontal
				};

				var contactButton = new JaldazoButton
				{
					Style = GetResource<Style>("ButtonLWithBorder")
				};
				contactButton.SetBinding(Button.TextProperty, new Binding("Translations[ShippingInformationCard_Contact]", source: App.LanguageService));
				// The card is looked up once, when the tree is built. FindCard returns null when
				// no ShippingInformationCard appears in parentValues.
				contactButton.SetBinding(Button.CommandProperty, new Binding("ContactButtonCommand", source: FindCard()));
				contactLayout.Children.Add(contactButton);
				root.Children.Add(contactLayout);

				// Rows 0, 2, 4, 6 and 8 are Auto-sized and hold the steps. The Star rows in
				// between share the leftover height, which spaces the steps evenly.
				var grid = new JaldazoGrid
				{
					RowDefinitions =
					{
						new RowDefinition { Height = GridLength.Auto },
						new RowDefinition { Height = GridLength.Star },
						new RowDefinition { Height = GridLength.Auto },
						new RowDefinition { Height = GridLength.Star },
						new RowDefinition { Height = GridLength.Auto },
						new RowDefinition { Height = GridLength.Star },
						new RowDefinition { Height = GridLength.Auto },
						new RowDefinition { Height = GridLength.Star },
						new RowDefinition { Height = GridLength.Auto }
					},
					ColumnDefinitions =
					{
						new ColumnDefinition { Width = new GridLength(50) },
						new ColumnDefinition { Width = GridLength.Star }
					},
					ColumnSpacing = 24,
					RowSpacing = 0
				};

				var timeline = new BoxView
				{
					Margin = new Thickness(10),
					BackgroundColor = Color.FromHex("#E2E2E2"),
					WidthRequest = 1,
					HorizontalOptions = LayoutOptions.Center
				};
				// The line spans all nine rows in column 0, centred behind the icons. Adding it
				// before the frames makes them draw on top of it.
				Grid.SetRowSpan(timeline, 9);
				grid.Children.Add(timeline);

				grid.Children.Add(CreateIconFrame(0, "ColorBlackGrey", "document_white"));

				var paidFrame = CreateIconFrame(2, "ColorBlackGrey", "payment_white");
				paidFrame.BorderColor = Color.FromHex("#E2E2E2");
				// The frame and payLayout use the same binding, so the icon and label of the Pay
				// step show or hide together.
				paidFrame.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsPaidItemVisible"));
				grid.Children.Add(paidFrame);

				grid.Children.Add(CreateIconFrame(4, "ColorBlackGrey", "transport_white"));
				grid.Children.Add(CreateIconFrame(6, "ColorBlackGrey", "delivered_white"));
				// Only the final Return step uses ColorBlack, and its label below uses the bold
				// style.
				grid.Children.Add(CreateIconFrame(8, "ColorBlack", "return2_white"));

				var orderLayout = CreateStepLayout(0);
				orderLayout.Children.Add(CreateStepLabel("Translations[ShippingInformationCard_Order]", "Netto18LeftRegularBlack"));
				var orderedDateLabel = new Label();
				orderedDateLabel.SetBinding(Label.TextProperty, new Binding("OrderedDate"));
				orderedDateLabel.Style = GetResource<Style>("Netto10LeftRegularGrey");
				orderLayout.Children.Add(orderedDateLabel);
				grid.Children.Add(orderLayout);

				var payLayout = CreateStepLayout(2);
				payLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsPaidItemVisible"));
				payLayout.Children.Add(CreateStepLabel("Translations[ShippingInformationCard_Pay]", "Netto18LeftRegularGrey"));
				grid.Children.Add(payLayout);

				var shipLayout = CreateStepLayout(4);
				shipLayout.Children.Add(CreateStepLabel("Translations[ShippingInformationCard_Ship]", "Netto18LeftRegularBlack"));
				grid.Children.Add(shipLayout);

				var deliveryLayout = CreateStepLayout(6);
				deliveryLayout.Children.Add(CreateStepLabel("Translations[ShippingInformationCard_Delivery]", "Netto18LeftRegularBlack"));
				grid.Children.Add(deliveryLayout);

				var returnLayout = CreateStepLayout(8);
				returnLayout.Children.Add(CreateStepLabel("Translations[ShippingInformationCard_Return]", "Netto18LeftBoldBlack"));
				grid.Children.Add(returnLayout);

				root.Children.Add(grid);
				return root;
			}

			/// <summary>
			/// The column is left at its default, so the frame lands in column 0, above the
			/// timeline line. The colour and style keys are resolved through GetResource.
			/// </summary>
			private Frame CreateIconFrame(int row, string colorKey, string icon)
			{
				var frame = new Frame();
				Grid.SetRow(frame, row);
				frame.BackgroundColor = GetResource<Color>(colorKey);
				frame.Style = GetResource<Style>("IconStyle");
				frame.Content = new Image
				{
					Source = ImageSource.FromFile(icon),
					VerticalOptions = LayoutOptions.Center,
					HorizontalOptions = LayoutOptions.Center,
					HeightRequest = 16
				};
				return frame;
			}

			/// <summary>
			/// Column 1 puts the text beside the icon on the same row. Centring keeps it level with
			/// the frame.
			/// </summary>
			private static JaldazoStackLayout CreateStepLayout(int row)
			{
				var layout = new JaldazoStackLayout
				{
					VerticalOptions = LayoutOptions.Center
				};
				Grid.SetRow(layout, row);
				Grid.SetColumn(layout, 1);
				return layout;
			}

			private Label CreateStepLabel(string translationPath, string styleKey)
			{
				var label = new Label();
				label.SetBinding(Label.TextProperty, new Binding(translationPath, source: App.LanguageService));
				label.Style = GetResource<Style>(styleKey);
				return label;
			}

			private ShippingInformationCard FindCard()
			{
				// The first ShippingInformationCard found in parentValues wins.
				foreach (var parent in parentValues)
				{
					if (parent is ShippingInformationCard card)
						return card;
				}
				return null;
			}

			/// <summary>
			/// A key found in an earlier element of parentValues overrides later ones and the
			/// application dictionary. A missing key ends at the application indexer, and a value
			/// of the wrong type fails the cast with InvalidCastException.
			/// </summary>
			private T GetResource<T>(string key)
			{
				foreach (var parent in parentValues)
				{
					if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var value))
						return (T)value;
				}
				return (T)Application.Current.Resources[key];
			}
		}
	}
}
