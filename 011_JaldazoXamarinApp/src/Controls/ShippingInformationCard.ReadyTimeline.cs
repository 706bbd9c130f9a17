/*
 * Builds in code the view for a shipping card's timeline in which the "ready" step is the
 * highlighted one: a two-column grid with round step icons on a vertical line at the left and each
 * step's text at the right. LoadDataTemplate creates a new view tree on each call and returns it
 * as object. CreateIcon makes each icon's image, and GetResource reads colors and styles from the
 * running application's resources. Dates and the pay step's visibility bind to whatever
 * BindingContext the view receives, while step titles bind to App.LanguageService translations.
 */
#pragma warning disable RECS0026, SA1011

using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls
{
	public partial class ShippingInformationCard : ContentView
	{
		private sealed partial class ReadyStepsTemplate
		{
			/// <summary>
			/// Each step's icon and text stack share an even row index (0, 2, 4, 6, 8), so the Star
			/// rows between them split the leftover height into equal gaps. A child with no
			/// Grid.Row or Grid.Column set lands in 0, which is how the line, the ordered icon and
			/// the ordered text reach the first row.
			/// </summary>
			internal object LoadDataTemplate ()
			{
				// Column 0 has a fixed width of 50 so the icons and the line share one centre
				// axis, and ColumnSpacing 24 keeps the text column clear of them.
				var view = new JaldazoGrid {
					Margin = new Thickness (0, 16, 0, 0),
					RowDefinitions = {
						new RowDefinition { Height = GridLength.Auto },
						new RowDefinition { Height = GridLength.Star },
						new RowDefinition { Height = GridLength.Auto },
						new RowDefinition { Height = GridLength.Star },
						new RowDefinition { Height = GridLength.Auto },
						new RowDefinition { Height = GridLength.Star },
						new RowDefinition { Height = GridLength.Auto },
					},
					ColumnDefinitions = {
						new ColumnDefinition { Width = new GridLength (50, GridUnitType.Absolute) },
						new ColumnDefinition { Width = GridLength.Star }
					},
					ColumnSpacing = 24,
					RowSpacing = 0,
				};

				// The line is added before the icons, so the icons later in the children list draw
				// over it. With a width of 1 and HorizontalOptions Center it sits in the middle of
				// the 50-wide column, and the margin of 10 pulls both of its ends inward.
				var lineView = new BoxView ();
				lineView.SetValue (Grid.RowSpanProperty, 9);
				lineView.SetValue (View.MarginProperty, new Thickness (10));
				lineView.SetValue (VisualElement.BackgroundColorProperty, new Color (0.886274516582489, 0.886274516582489, 0.886274516582489, 1));
				lineView.SetValue (VisualElement.WidthRequestProperty, 1d);
				lineView.SetValue (View.HorizontalOptionsProperty, LayoutOptions.Center);
				view.Children.Add (lineView);

				var orderedFrame = new Frame ();
				orderedFrame.BackgroundColor = GetResource<Color> ("ColorBlackGrey");
				orderedFrame.Style = GetResource<Style> ("IconStyle");
				orderedFrame.Content = CreateIcon ("document_white");
				view.Children.Add (orderedFrame);

				var paidFrame = new Frame ();
				paidFrame.SetValue (Grid.RowProperty, 2);
				paidFrame.BackgroundColor = GetResource<Color> ("ColorBlackGrey");
				paidFrame.SetValue (Frame.BorderColorProperty, new Color (0.886274516582489, 0.886274516582489, 0.886274516582489, 1));
				paidFrame.Style = GetResource<Style> ("IconStyle");
				// The icon and paidStack both bind IsVisible to IsPaidItemVisible, so the pay
				// step's icon and title show or hide together.
				paidFrame.SetBinding (VisualElement.IsVisibleProperty, new Binding ("IsPaidItemVisible"));
				paidFrame.Content = CreateIcon ("payment_white");
				view.Children.Add (paidFrame);

				var shippedFrame = new Frame ();
				shippedFrame.SetValue (Grid.RowProperty, 4);
				shippedFrame.BackgroundColor = GetResource<Color> ("ColorBlackGrey");
				shippedFrame.Style = GetResource<Style> ("IconStyle");
				shippedFrame.Content = CreateIcon ("transport_white");
				view.Children.Add (shippedFrame);

				var readyFrame = new Frame ();
				readyFrame.SetValue (Grid.RowProperty, 6);
				// The ready step uses ColorBlack where the steps before it use ColorBlackGrey. Its
				// title further down also gets the bold style, which sets this step apart from the
				// rest.
				readyFrame.BackgroundColor = GetResource<Color> ("ColorBlack");
				readyFrame.Style = GetResource<Style> ("IconStyle");
				readyFrame.Content = CreateIcon ("transport_white");
				view.Children.Add (readyFrame);

				var deliveredFrame = new Frame ();
				deliveredFrame.SetValue (Grid.RowProperty, 8);
				// Delivered uses ColorWhite with the same border color as paidFrame, so it stands
				// apart from the filled icons above it.
				deliveredFrame.BackgroundColor = GetResource<Color> ("ColorWhite");
				deliveredFrame.SetValue (Frame.BorderColorProperty, new Color (0.886274516582489, 0.886274516582489, 0.886274516582489, 1));
				deliveredFrame.Style = GetResource<Style> ("IconStyle");
				deliveredFrame.Content = CreateIcon ("delivered");
				view.Children.Add (deliveredFrame);

				var orderedStack = new JaldazoStackLayout ();
				orderedStack.SetValue (View.VerticalOptionsProperty, LayoutOptions.Center);
				orderedStack.SetValue (Grid.ColumnProperty, 1);
				var orderedTitleLabel = new Label ();
				// The explicit source makes the title read the Translations indexer on
				// App.LanguageService, so it ignores the card's BindingContext. The text refreshes
				// only if that source reports a change for the indexer.
				orderedTitleLabel.SetBinding (Label.TextProperty, new Binding ("Translations[ShippingInformationCard_Order]", source: App.LanguageService));
				orderedTitleLabel.Style = GetResource<Style> ("Netto18LeftRegularBlack");
				orderedStack.Children.Add (orderedTitleLabel);
				var orderedDateLabel = new Label ();
				// With no source given, OrderedDate resolves against the BindingContext that the
				// template's host assigns. If that property is missing, the label gets no text
				// from the binding.
				orderedDateLabel.SetBinding (Label.TextProperty, new Binding ("OrderedDate"));
				orderedDateLabel.Style = GetResource<Style> ("Netto10LeftRegularGrey");
				orderedStack.Children.Add (orderedDateLabel);
				view.Children.Add (orderedStack);

				var paidStack = new JaldazoStackLayout ();
				paidStack.SetValue (View.VerticalOptionsProperty, LayoutOptions.Center);
				paidStack.SetValue (Grid.RowProperty, 2);
				paidStack.SetValue (Grid.ColumnProperty, 1);
				paidStack.SetBinding (VisualElement.IsVisibleProperty, new Binding ("IsPaidItemVisible"));
				var paidTitleLabel = new Label ();
				paidTitleLabel.SetBinding (Label.TextProperty, new Binding ("Translations[ShippingInformationCard_Pay]", source: App.LanguageService));
				paidTitleLabel.Style = GetResource<Style> ("Netto18LeftRegularGrey");
				paidStack.Children.Add (paidTitleLabel);
				view.Children.Add (paidStack);

				var shippedStack = new JaldazoStackLayout ();
				shippedStack.SetValue (View.VerticalOptionsProperty, LayoutOptions.Center);
				shippedStack.SetValue (Grid.RowProperty, 4);
				shippedStack.SetValue (Grid.ColumnProperty, 1);
				var shippedTitleLabel = new Label ();
				shippedTitleLabel.SetBinding (Label.TextProperty, new Binding ("Translations[ShippingInformationCard_Ship]", source: App.LanguageService));
				shippedTitleLabel.Style = GetResource<Style> ("Netto18LeftRegularBlack");
				shippedStack.Children.Add (shippedTitleLabel);
				var sentDateLabel = new Label ();
				sentDateLabel.SetBinding (Label.TextProperty, new Binding ("SentDate"));
				sentDateLabel.Style = GetResource<Style> ("Netto10LeftRegularGrey");
				shippedStack.Children.Add (sentDateLabel);
				view.Children.Add (shippedStack);

				var readyStack = new JaldazoStackLayout ();
				readyStack.SetValue (View.VerticalOptionsProperty, LayoutOptions.Center);
				readyStack.SetValue (Grid.RowProperty, 6);
				readyStack.SetValue (Grid.ColumnProperty, 1);
				var readyTitleLabel = new Label ();
				readyTitleLabel.SetBinding (Label.TextProperty, new Binding ("Translations[ShippingInformationCard_Ready]", source: App.LanguageService));
				readyTitleLabel.Style = GetResource<Style> ("Netto18LeftBoldBlack");
				readyStack.Children.Add (readyTitleLabel);
				view.Children.Add (readyStack);

				var deliveredStack = new JaldazoStackLayout ();
				deliveredStack.SetValue (View.VerticalOptionsProperty, LayoutOptions.Center);
				deliveredStack.SetValue (Grid.RowProperty, 8);
				deliveredStack.SetValue (Grid.ColumnProperty, 1);
				var deliveryLabel = new Label ();
				deliveryLabel.SetBinding (Label.TextProperty, new Binding ("Translations[ShippingInformationCard_Delivery]", source: App.LanguageService));
				deliveryLabel.Style = GetResource<Style> ("Netto18LeftRegularGrey");
				deliveredStack.Children.Add (deliveryLabel);
				view.Children.Add (deliveredStack);

				return view;
			}

			/// <summary>
			/// ImageSourceConverter reads the name the same way a XAML Source string would. A bare
			/// name such as "delivered" becomes a file image source. Only the height is fixed at
			/// 16, so the width follows the image.
			/// </summary>
			static Image CreateIcon (string source)
			{
				return new Image {
					Source = (ImageSource)new ImageSourceConverter ().ConvertFromInvariantString (source),
					VerticalOptions = LayoutOptions.Center,
					HorizontalOptions = LayoutOptions.Center,
					HeightRequest = 16d
				};
			}

			/// <summary>
			/// A key missing from Application.Current.Resources makes the dictionary indexer throw,
			/// and a value of another type throws InvalidCastException on the cast. So every key
			/// used above must exist in the app resources with a matching type, and
			/// Application.Current must be set before LoadDataTemplate runs.
			/// </summary>
			static T GetResource<T> (string key)
			{
				return (T)Application.Current.Resources[key];
			}
		}
	}
}
