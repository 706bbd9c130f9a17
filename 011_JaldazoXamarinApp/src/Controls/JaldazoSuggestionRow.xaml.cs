/*
 * A reusable Xamarin.Forms row view configured entirely through bindable properties: two left-hand
 * texts with their own styles and margins, a divider, padding, and commands for taps. Tapping
 * anywhere on the row passes the row's BindingContext to TappedCommand, only when CanExecute
 * allows it, and then raises Tapped. RightImage_Tapped first does the same row work without the
 * CanExecute check. It then hands the sender view's BindingContext to RightImageClickedCommand
 * through the inherited Execute helper and to RightImageTapped listeners.
 */
using System;
using System.Windows.Input;
using Jaldazo.XamarinApp.Effects;
using FFImageLoading.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JaldazoSuggestionRow : ItemTappedContentView
    {
        public JaldazoSuggestionRow()
        {
            // Builds the XAML children, including the leftText label that the LabelLineBreakMode
            // change callback writes to.
            InitializeComponent();

            // add item tap
            TapGestureRecognizer tapRecogniser = new TapGestureRecognizer();
            // The recognizer sits on the whole view, so a tap anywhere inside the row's bounds
            // reaches TapGestureRecogniser_Tapped.
            GestureRecognizers.Add(tapRecogniser);
            tapRecogniser.Tapped += TapGestureRecogniser_Tapped;
        }

        public event EventHandler<EventArgs> Tapped;
        private void TapGestureRecogniser_Tapped(object sender, EventArgs e)
        {
            Object context = BindingContext;
            // A null command makes the ?. expression null, and ?? turns that into false, so
            // nothing executes. The command receives the BindingContext, not
            // TappedCommandParameter.
            if (TappedCommand?.CanExecute(context) ?? false)
                TappedCommand?.Execute(context);

            // Raised whether or not the command ran, so event subscribers still hear taps the
            // command refused.
            Tapped?.Invoke(this, e);
        }

        public event EventHandler<ItemTappedEventArgs> RightImageTapped;
        private void RightImage_Tapped(object sender, EventArgs e)
        {
            // The sender's own BindingContext is used for the right-image command and event. It
            // can differ from the row's context when the image has its own binding.
            var myMessageContainer = sender as View;
            Object context = BindingContext;
            // Unlike the row tap, this runs TappedCommand without consulting CanExecute, so a
            // right-image tap also counts as a row tap.
            TappedCommand?.Execute(context);
            Tapped?.Invoke(this, e);

            Execute(RightImageClickedCommand, myMessageContainer.BindingContext);
            RightImageTapped?.Invoke(this, new ItemTappedEventArgs { Item = myMessageContainer.BindingContext });
        }

        #region Bindable Properties
        public static readonly BindableProperty TappedCommandProperty = BindableProperty.Create(nameof(TappedCommand), typeof(ICommand), typeof(JaldazoSuggestionRow));
        public ICommand TappedCommand { get => (ICommand)GetValue(TappedCommandProperty); set => SetValue(TappedCommandProperty, value); }

        public static readonly BindableProperty TappedCommandParameterProperty = BindableProperty.Create(nameof(TappedCommandParameter), typeof(object), typeof(JaldazoSuggestionRow));
        public object TappedCommandParameter { get => GetValue(TappedCommandParameterProperty); set => SetValue(TappedCommandParameterProperty, value); }

        /// <summary>
        /// The divider is shown unless a consumer sets this to false.
        /// </summary>
        public static readonly BindableProperty ShowDividerProperty = BindableProperty.Create(nameof(ShowDivider), typeof(bool), typeof(JaldazoSuggestionRow), true);
        public bool ShowDivider { get => (Boolean)GetValue(ShowDividerProperty); set => SetValue(ShowDividerProperty, value); }

        /// <summary>
        /// A plain int with a default of 60, separate from the inherited double Height that layout
        /// reports.
        /// </summary>
        public static readonly BindableProperty HeightProperty = BindableProperty.Create(nameof(Height), typeof(int), typeof(JaldazoSuggestionRow), 60);
        public int Height { get => (int)GetValue(HeightProperty); set => SetValue(HeightProperty, value); }

        /// <summary>
        /// The default right margin is negative (-16), so the divider can extend beyond the right
        /// edge of its slot.
        /// </summary>
        public static readonly BindableProperty DividerMarginProperty = BindableProperty.Create(nameof(DividerMargin), typeof(Thickness), typeof(JaldazoSuggestionRow), new Thickness(8, 0, -16, 0));
        public Thickness DividerMargin { get => (Thickness)GetValue(DividerMarginProperty); set => SetValue(DividerMarginProperty, value); }

        public static readonly BindableProperty RowPaddingProperty = BindableProperty.Create(nameof(RowPadding), typeof(Thickness), typeof(JaldazoSuggestionRow), new Thickness(8, 0, 16, 0));
        public Thickness RowPadding { get => (Thickness)GetValue(RowPaddingProperty); set => SetValue(RowPaddingProperty, value); }

        public static readonly BindableProperty RowMarginProperty = BindableProperty.Create(nameof(RowMargin), typeof(Thickness), typeof(JaldazoSuggestionRow), new Thickness(0, 0, 0, 0));
        public Thickness RowMargin { get => (Thickness)GetValue(RowMarginProperty); set => SetValue(RowMarginProperty, value); }

        public static readonly BindableProperty LeftTextMarginProperty = BindableProperty.Create(nameof(LeftTextMargin), typeof(Thickness), typeof(JaldazoSuggestionRow), new Thickness(8, 0, 0, 0));
        public Thickness LeftTextMargin { get => (Thickness)GetValue(LeftTextMarginProperty); set => SetValue(LeftTextMarginProperty, value); }

        public static readonly BindableProperty LeftText2MarginProperty = BindableProperty.Create(nameof(LeftText2Margin), typeof(Thickness), typeof(JaldazoSuggestionRow), new Thickness(8, 0, 0, 0));
        public Thickness LeftText2Margin { get => (Thickness)GetValue(LeftText2MarginProperty); set => SetValue(LeftText2MarginProperty, value); }

        /// <summary>
        /// Typed as TextAlignment rather than LayoutOptions, with Center as the default.
        /// </summary>
        public static readonly BindableProperty LeftTextVerticalOptionsProperty = BindableProperty.Create(nameof(LeftTextVerticalOptions), typeof(TextAlignment), typeof(JaldazoSuggestionRow), TextAlignment.Center);
        public TextAlignment LeftTextVerticalOptions { get => (TextAlignment)GetValue(LeftTextVerticalOptionsProperty); set => SetValue(LeftTextVerticalOptionsProperty, value); }

        public static readonly BindableProperty LeftTextProperty = BindableProperty.Create(nameof(LeftText), typeof(string), typeof(JaldazoSuggestionRow));
        public string LeftText { get => (string)GetValue(LeftTextProperty); set => SetValue(LeftTextProperty, value); }

        public static readonly BindableProperty LeftText2Property = BindableProperty.Create(nameof(LeftText2), typeof(string), typeof(JaldazoSuggestionRow));
        public string LeftText2 { get => (string)GetValue(LeftText2Property); set => SetValue(LeftText2Property, value); }

        /// <summary>
        /// Pushed straight onto the leftText label instead of through a binding. Because the
        /// callback fires only on a change, the default NoWrap value never reaches the label, which
        /// keeps its XAML setting until a different mode is assigned.
        /// </summary>
        public static readonly BindableProperty LabelLineBreakModeProperty = BindableProperty.Create(nameof(LabelLineBreakMode), typeof(LineBreakMode), typeof(JaldazoSuggestionRow), propertyChanged: (bindable, oldValue, newValue) => ((JaldazoSuggestionRow)bindable).leftText.LineBreakMode = (LineBreakMode)newValue);
        public LineBreakMode LabelLineBreakMode { get => (LineBreakMode)GetValue(LabelLineBreakModeProperty); set => SetValue(LabelLineBreakModeProperty, value); }

        /// <summary>
        /// A light grey used when no DividerColor is bound.
        /// </summary>
        public static readonly BindableProperty DividerColorProperty = BindableProperty.Create(nameof(DividerColor), typeof(Color), typeof(JaldazoSuggestionRow), Color.FromHex("#d9d9d9"));
        public Color DividerColor { get => (Color)GetValue(DividerColorProperty); set => SetValue(DividerColorProperty, value); }

        /// <summary>
        /// The default Style is created once for the property and shared by every row left at its
        /// default. BaseResourceKey makes it inherit a style looked up by key in the resources.
        /// </summary>
        public static readonly BindableProperty LeftTextStyleProperty = BindableProperty.Create(nameof(LeftTextStyle), typeof(Style), typeof(JaldazoSuggestionRow), new Style(typeof(Label)) { BaseResourceKey = "Netto16LeftRegularBlack" });
        public Style LeftTextStyle { get => (Style)GetValue(LeftTextStyleProperty); set => SetValue(LeftTextStyleProperty, value); }

        /// <summary>
        /// Same pattern as LeftTextStyle, with a different resource key for the secondary text.
        /// </summary>
        public static readonly BindableProperty LeftText2StyleProperty = BindableProperty.Create(nameof(LeftText2Style), typeof(Style), typeof(JaldazoSuggestionRow), new Style(typeof(Label)) { BaseResourceKey = "Netto12LeftRegularGrey" });
        public Style LeftText2Style { get => (Style)GetValue(LeftText2StyleProperty); set => SetValue(LeftText2StyleProperty, value); }

        /// <summary>
        /// Receives the tapped image's BindingContext rather than the row's; see RightImage_Tapped.
        /// </summary>
        public static readonly BindableProperty RightImageClickedCommandProperty = BindableProperty.Create(nameof(RightImageClickedCommand), typeof(ICommand), typeof(JaldazoSuggestionRow));
        public ICommand RightImageClickedCommand { get => (ICommand)GetValue(RightImageClickedCommandProperty); set => SetValue(RightImageClickedCommandProperty, value); }
        #endregion
    }
}
