#pragma warning disable RECS0026, SA1011

using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls
{
	public partial class ShippingInformationCard : ContentView
	{
		private sealed partial class ReadyStepsTemplate
		{
			/// <summary>
			/// Builds the timeline view for one order. Bindings without a source read OrderedDate,
			/// SentDate and IsPaidItemVisible from the inherited BindingContext, so that context
			/// must expose those members.
			/// </summary>
			internal object LoadDataTemplate ()
			{
				// Auto rows hold the steps and the Star rows between them take up the spare
				// height. The fixed 50-unit first column keeps every icon centred on the same
				// vertical axis as the connecting line.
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

				// The connecting line is added before the icons. Later children draw on top, so
				// the icons cover it and it only shows between steps. Adding it after the icons
				// would draw it across them.
				var lineView = new BoxView ();
				lineView.SetValue (Grid.RowSpanProperty, 9);
				// The 10-unit margin pulls both ends of the line in from the top and bottom of the
				// span.
				lineView.SetValue (View.MarginProperty, new Thickness (10));
				// This grey matches the border colour of the paid and delivered icons, so the line
				// and those outlines read as one stroke.
				lineView.SetValue (VisualElement.BackgroundColorProperty, new Color (0.886274516582489, 0.886274516582489, 0.886274516582489, 1));
				lineView.SetValue (VisualElement.WidthRequestProperty, 1d);
				lineView.SetValue (View.HorizontalOptionsProperty, LayoutOptions.Center);
				view.Children.Add (lineView);

				var frameview = new Frame ();
				frameview.BackgroundColor = GetResource<Color> ("ColorBlackGrey");
				frameview.Style = GetResource<Style> ("IconStyle");
				frameview.Content = CreateIcon ("document_white");
				view.Children.Add (frameview);

				var pTextStrongsent = new Frame ();
				pTextStrongsent.SetValue (Grid.RowProperty, 2);
				pTextStrongsent.BackgroundColor = GetResource<Color> ("ColorBlackGrey");
				pTextStrongsent.SetValue (Frame.BorderColorProperty, new Color (0.886274516582489, 0.886274516582489, 0.886274516582489, 1));
				pTextStrongsent.Style = GetResource<Style> ("IconStyle");
				// The paid icon and its label both bind to IsPaidItemVisible and must stay in
				// step. If only one of them is hidden, the row shows an icon without text or text
				// without an icon.
				pTextStrongsent.SetBinding (VisualElement.IsVisibleProperty, new Binding ("IsPaidItemVisible"));
				pTextStrongsent.Content = CreateIcon ("payment_white");
				view.Children.Add (pTextStrongsent);

				var pTextStrongim = new Frame ();
				pTextStrongim.SetValue (Grid.RowProperty, 4);
				pTextStrongim.BackgroundColor = GetResource<Color> ("ColorBlackGrey");
				pTextStrongim.Style = GetResource<Style> ("IconStyle");
				pTextStrongim.Content = CreateIcon ("transport_white");
				view.Children.Add (pTextStrongim);

				var pTextStrongzubehoer = new Frame ();
				pTextStrongzubehoer.SetValue (Grid.RowProperty, 6);
				// Only the ready step uses the solid black background, which sets it apart from
				// the grey steps before it and the white delivered step after it.
				pTextStrongzubehoer.BackgroundColor = GetResource<Color> ("ColorBlack");
				pTextStrongzubehoer.Style = GetResource<Style> ("IconStyle");
				pTextStrongzubehoer.Content = CreateIcon ("transport_white");
				view.Children.Add (pTextStrongzubehoer);

				var pTextStrongbill = new Frame ();
				pTextStrongbill.SetValue (Grid.RowProperty, 8);
				// A white fill would vanish on a white card, so this icon gets the grey border to
				// stay outlined.
				pTextStrongbill.BackgroundColor = GetResource<Color> ("ColorWhite");
				pTextStrongbill.SetValue (Frame.BorderColorProperty, new Color (0.886274516582489, 0.886274516582489, 0.886274516582489, 1));
				pTextStrongbill.Style = GetResource<Style> ("IconStyle");
				pTextStrongbill.Content = CreateIcon ("delivered");
				view.Children.Add (pTextStrongbill);

				var divView = new JaldazoStackLayout ();
				divView.SetValue (View.VerticalOptionsProperty, LayoutOptions.Center);
				divView.SetValue (Grid.ColumnProperty, 1);
				var spanView = new Label ();
				// The step titles bind to the language service as their source, not to the order,
				// so they follow the current language independently of the item.
				spanView.SetBinding (Label.TextProperty, new Binding ("Translations[ShippingInformationCard_Order]", source: App.LanguageService));
				spanView.Style = GetResource<Style> ("Netto18LeftRegularBlack");
				divView.Children.Add (spanView);
				var orderedDateLabel = new Label ();
				orderedDateLabel.SetBinding (Label.TextProperty, new Binding ("OrderedDate"));
				orderedDateLabel.Style = GetResource<Style> ("Netto10LeftRegularGrey");
				divView.Children.Add (orderedDateLabel);
				view.Children.Add (divView);

				var divIsPaidItemVisible = new JaldazoStackLayout ();
				divIsPaidItemVisible.SetValue (View.VerticalOptionsProperty, LayoutOptions.Center);
				divIsPaidItemVisible.SetValue (Grid.RowProperty, 2);
				divIsPaidItemVisible.SetValue (Grid.ColumnProperty, 1);
				divIsPaidItemVisible.SetBinding (VisualElement.IsVisibleProperty, new Binding ("IsPaidItemVisible"));
				var spanSentDate = new Label ();
				spanSentDate.SetBinding (Label.TextProperty, new Binding ("Translations[ShippingInformationCard_Pay]", source: App.LanguageService));
				spanSentDate.Style = GetResource<Style> ("Netto18LeftRegularGrey");
				divIsPaidItemVisible.Children.Add (spanSentDate);
				view.Children.Add (divIsPaidItemVisible);

				var divDatum = new JaldazoStackLayout ();
				divDatum.SetValue (View.VerticalOptionsProperty, LayoutOptions.Center);
				divDatum.SetValue (Grid.RowProperty, 4);
				divDatum.SetValue (Grid.ColumnProperty, 1);
				var spanSendMethodTitle = new Label ();
				spanSendMethodTitle.SetBinding (Label.TextProperty, new Binding ("Translations[ShippingInformationCard_Ship]", source: App.LanguageService));
				spanSendMethodTitle.Style = GetResource<Style> ("Netto18LeftRegularBlack");
				divDatum.Children.Add (spanSendMethodTitle);
				var sentDateLabel = new Label ();
				sentDateLabel.SetBinding (Label.TextProperty, new Binding ("SentDate"));
				sentDateLabel.Style = GetResource<Style> ("Netto10LeftRegularGrey");
				divDatum.Children.Add (sentDateLabel);
				view.Children.Add (divDatum);

				var divtextProduct = new JaldazoStackLayout ();
				divtextProduct.SetValue (View.VerticalOptionsProperty, LayoutOptions.Center);
				divtextProduct.SetValue (Grid.RowProperty, 6);
				divtextProduct.SetValue (Grid.ColumnProperty, 1);
				var spansendMethodName = new Label ();
				spansendMethodName.SetBinding (Label.TextProperty, new Binding ("Translations[ShippingInformationCard_Ready]", source: App.LanguageService));
				spansendMethodName.Style = GetResource<Style> ("Netto18LeftBoldBlack");
				divtextProduct.Children.Add (spansendMethodName);
				view.Children.Add (divtextProduct);

				var divDate = new JaldazoStackLayout ();
				divDate.SetValue (View.VerticalOptionsProperty, LayoutOptions.Center);
				divDate.SetValue (Grid.RowProperty, 8);
				divDate.SetValue (Grid.ColumnProperty, 1);
				var deliveryLabel = new Label ();
				deliveryLabel.SetBinding (Label.TextProperty, new Binding ("Translations[ShippingInformationCard_Delivery]", source: App.LanguageService));
				deliveryLabel.Style = GetResource<Style> ("Netto18LeftRegularGrey");
				divDate.Children.Add (deliveryLabel);
				view.Children.Add (divDate);

				return view;
			}

			static Image CreateIcon (string source)
			{
				// The plain name is resolved through the same converter XAML uses for Source
				// strings, so it must match an image available to the platform.
				return new Image {
					Source = (ImageSource)new ImageSourceConverter ().ConvertFromInvariantString (source),
					VerticalOptions = LayoutOptions.Center,
					HorizontalOptions = LayoutOptions.Center,
					HeightRequest = 16d
				};
			}

			/// <summary>
			/// Resources are looked up in the application-wide dictionary at build time. A missing
			/// key, or a value that is not of type T, makes this throw while the template is
			/// created.
			/// </summary>
			static T GetResource<T> (string key)
			{
				return (T)Application.Current.Resources[key];
			}
		}
	}
}
