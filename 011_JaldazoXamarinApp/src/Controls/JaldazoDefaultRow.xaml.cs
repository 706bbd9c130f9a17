/*
 * A list-row control whose look is set through many bindable properties and which turns taps into
 * command calls and events. Most properties have no change callback here and only store their
 * values. A few callbacks write straight onto named child elements (_placeholder, leftText,
 * rightText, gridContainer), so those elements must exist, which InitializeComponent in the
 * constructor ensures. A tap on the whole row runs TappedCommand with the row's BindingContext, if
 * CanExecute allows, and then raises Tapped. RightImage_Tapped runs the same row actions and then
 * fires RightImageClickedCommand and RightImageTapped with the tapped view's own BindingContext.
 */
using System;
using System.Windows.Input;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Jaldazo.Shop.ViewModels;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Extensions;

namespace Jaldazo.XamarinApp.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JaldazoDefaultRow : ItemTappedContentView
    {
        /// <summary>
        /// Has a change callback that copies the value onto the _placeholder label. Because the
        /// default is null, the callback does not run at construction, so the label keeps its XAML
        /// state until a value is first set.
        /// </summary>
        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(
            nameof(Placeholder), typeof(string), typeof(JaldazoDefaultRow), null, BindingMode.OneWay, null, OnPlaceholderChanged);

        public string Placeholder { get => (string)GetValue(PlaceholderProperty); set => SetValue(PlaceholderProperty, value); }

        /// <summary>
        /// Reads the value back through the Placeholder getter, which equals newvalue at this
        /// point. Visibility follows the text: null, "" or "   " hide the label, while "Search"
        /// shows it and sets its text.
        /// </summary>
        static void OnPlaceholderChanged(BindableObject bindable, object oldvalue, object newvalue)
        {
            JaldazoDefaultRow row = (JaldazoDefaultRow)bindable;

            row._placeholder.Text = row.Placeholder;
            row._placeholder.IsVisible = !string.IsNullOrWhiteSpace(row.Placeholder);
        }

        /// <summary>
        /// Defaults to 56. No callback is registered, so a change has effect only where something
        /// binds to it.
        /// </summary>
        public static readonly BindableProperty HeightProperty = BindableProperty.Create(
            nameof(Height), typeof(int), typeof(JaldazoDefaultRow), 56, BindingMode.Default);

        public int Height { get => (int)GetValue(HeightProperty); set => SetValue(HeightProperty, value); }

        /// <summary>
        /// The handlers below pass the row's BindingContext to this command as its argument.
        /// </summary>
        public static readonly BindableProperty TappedCommandProperty = BindableProperty.Create(
            nameof(TappedCommand), typeof(ICommand), typeof(JaldazoDefaultRow), null);

        public ICommand TappedCommand { get => (ICommand)GetValue(TappedCommandProperty); set => SetValue(TappedCommandProperty, value); }

        public static readonly BindableProperty TappedCommandParameterProperty = BindableProperty.Create(
            nameof(TappedCommandParameter), typeof(object), typeof(JaldazoDefaultRow), null);

        public object TappedCommandParameter { get => GetValue(TappedCommandParameterProperty); set => SetValue(TappedCommandParameterProperty, value); }

        public static readonly BindableProperty ShowDividerProperty = BindableProperty.Create(
            nameof(ShowDivider), typeof(bool), typeof(JaldazoDefaultRow), true, BindingMode.Default);

        public bool ShowDivider { get => (bool)GetValue(ShowDividerProperty); set => SetValue(ShowDividerProperty, value); }

        /// <summary>
        /// The default is left 8 and right -16. The negative right value is the same size as the 16
        /// right inset in RowPadding's default.
        /// </summary>
        public static readonly BindableProperty DividerMarginProperty = BindableProperty.Create(
            nameof(DividerMargin), typeof(Thickness), typeof(JaldazoDefaultRow), new Thickness(8, 0, -16, 0));

        public Thickness DividerMargin { get => (Thickness)GetValue(DividerMarginProperty); set => SetValue(DividerMarginProperty, value); }

        public static readonly BindableProperty RowPaddingProperty = BindableProperty.Create(
            nameof(RowPadding), typeof(Thickness), typeof(JaldazoDefaultRow), new Thickness(8, 0, 16, 0));

        public Thickness RowPadding { get => (Thickness)GetValue(RowPaddingProperty); set => SetValue(RowPaddingProperty, value); }

        public static readonly BindableProperty RowMarginProperty = BindableProperty.Create(
            nameof(RowMargin), typeof(Thickness), typeof(JaldazoDefaultRow), new Thickness(0, 0, 0, 0));

        public Thickness RowMargin { get => (Thickness)GetValue(RowMarginProperty); set => SetValue(RowMarginProperty, value); }

        public static readonly BindableProperty LeftTextMarginProperty = BindableProperty.Create(
            nameof(LeftTextMargin), typeof(Thickness), typeof(JaldazoDefaultRow), new Thickness(8, 0, 0, 0));

        public Thickness LeftTextMargin { get => (Thickness)GetValue(LeftTextMarginProperty); set => SetValue(LeftTextMarginProperty, value); }

        public static readonly BindableProperty LeftText2MarginProperty = BindableProperty.Create(
            nameof(LeftText2Margin), typeof(Thickness), typeof(JaldazoDefaultRow), new Thickness(8, 0, 0, 0));

        public Thickness LeftText2Margin { get => (Thickness)GetValue(LeftText2MarginProperty); set => SetValue(LeftText2MarginProperty, value); }

        /// <summary>
        /// Typed as TextAlignment rather than LayoutOptions, with Center as its default.
        /// </summary>
        public static readonly BindableProperty LeftTextVerticalOptionsProperty = BindableProperty.Create(
            nameof(LeftTextVerticalOptions), typeof(TextAlignment), typeof(JaldazoDefaultRow), TextAlignment.Center);

        public TextAlignment LeftTextVerticalOptions { get => (TextAlignment)GetValue(LeftTextVerticalOptionsProperty); set => SetValue(LeftTextVerticalOptionsProperty, value); }

        public static readonly BindableProperty LeftTextProperty = BindableProperty.Create(
            nameof(LeftText), typeof(string), typeof(JaldazoDefaultRow), null, BindingMode.Default);

        public string LeftText { get => (string)GetValue(LeftTextProperty); set => SetValue(LeftTextProperty, value); }

        public static readonly BindableProperty LeftText2Property = BindableProperty.Create(
            nameof(LeftText2), typeof(string), typeof(JaldazoDefaultRow), null, BindingMode.Default);

        public string LeftText2 { get => (string)GetValue(LeftText2Property); set => SetValue(LeftText2Property, value); }

        /// <summary>
        /// The callback sends one value to both the left and right labels, so they wrap or truncate
        /// the same way.
        /// </summary>
        public static readonly BindableProperty LabelLineBreakModeProperty = BindableProperty.Create(
            nameof(LabelLineBreakMode), typeof(LineBreakMode), typeof(JaldazoDefaultRow), null, BindingMode.Default, null, (bindable, oldValue, newValue) =>
            {
                JaldazoDefaultRow row = (JaldazoDefaultRow)bindable;
                // The boxed newValue is unboxed to LineBreakMode for each label.
                row.leftText.LineBreakMode = (LineBreakMode)newValue;
                row.rightText.LineBreakMode = (LineBreakMode)newValue;
            });

        public LineBreakMode LabelLineBreakMode { get => (LineBreakMode)GetValue(LabelLineBreakModeProperty); set => SetValue(LabelLineBreakModeProperty, value); }

        /// <summary>
        /// The default gray is parsed from a hex string by Color.FromHex.
        /// </summary>
        public static readonly BindableProperty DividerColorProperty =
            BindableProperty.Create(nameof(DividerColor), typeof(Color), typeof(JaldazoDefaultRow), Color.FromHex("#d9d9d9"));

        public Color DividerColor { get => (Color)GetValue(DividerColorProperty); set => SetValue(DividerColorProperty, value); }


        /// <summary>
        /// The default is a single Style object that inherits from the resource named by
        /// BaseResourceKey. A BindableProperty default is one shared instance, so every row that
        /// keeps the default uses that same Style object.
        /// </summary>
        public static readonly BindableProperty LeftTextStyleProperty = BindableProperty.Create(
            nameof(LeftTextStyle), typeof(Style), typeof(JaldazoDefaultRow), new Style(typeof(Label)) { BaseResourceKey = "Netto16LeftRegularBlack" });

        public Style LeftTextStyle { get => (Style)GetValue(LeftTextStyleProperty); set => SetValue(LeftTextStyleProperty, value); }

        public static readonly BindableProperty LeftText2StyleProperty = BindableProperty.Create(
            nameof(LeftText2Style), typeof(Style), typeof(JaldazoDefaultRow), new Style(typeof(Label)) { BaseResourceKey = "Netto16LeftRegularBlack" });

        public Style LeftText2Style { get => (Style)GetValue(LeftText2StyleProperty); set => SetValue(LeftText2StyleProperty, value); }

        public static readonly BindableProperty RightTextStyleProperty = BindableProperty.Create(
            nameof(RightTextStyle), typeof(Style), typeof(JaldazoDefaultRow), new Style(typeof(Label)) { BaseResourceKey = "Netto16RightRegularBlack" });

        public Style RightTextStyle { get => (Style)GetValue(RightTextStyleProperty); set => SetValue(RightTextStyleProperty, value); }

        /// <summary>
        /// Text, image and content properties from here on have no callbacks, so they affect only
        /// what binds to them.
        /// </summary>
        public static readonly BindableProperty RightTextProperty = BindableProperty.Create(
            nameof(RightText), typeof(string), typeof(string), null);

        public string RightText { get => (string)GetValue(RightTextProperty); set => SetValue(RightTextProperty, value); }

        public static readonly BindableProperty LeftImageProperty = BindableProperty.Create(
            nameof(LeftImage), typeof(string), typeof(string), null);

        public string LeftImage { get => (string)GetValue(LeftImageProperty); set => SetValue(LeftImageProperty, value); }

        public static readonly BindableProperty RightImageProperty = BindableProperty.Create(
            nameof(RightImage), typeof(string), typeof(string), null);

        public string RightImage { get => (string)GetValue(RightImageProperty); set => SetValue(RightImageProperty, value); }

        /// <summary>
        /// Lets a caller supply any view for the left side. RightContent does the same for the
        /// right side.
        /// </summary>
        public static readonly BindableProperty LeftContentProperty = BindableProperty.Create(
            nameof(LeftContent), typeof(View), typeof(View), null, BindingMode.Default);

        public View LeftContent { get => (View)GetValue(LeftContentProperty); set => SetValue(LeftContentProperty, value); }

        public static readonly BindableProperty RightContentProperty = BindableProperty.Create(
            nameof(RightContent), typeof(View), typeof(View), null, BindingMode.Default);

        public View RightContent { get => (View)GetValue(RightContentProperty); set => SetValue(RightContentProperty, value); }

        /// <summary>
        /// Not bindable: the getter and setter go straight to the leftImage element's Style. It can
        /// be assigned but cannot be the target of a binding.
        /// </summary>
        public Style LeftImageStyle { get => leftImage.Style; set => leftImage.Style = value; }

        public Style RightImageStyle { get => rightImage.Style; set => rightImage.Style = value; }

        public static readonly BindableProperty RightImageClickedCommandProperty = BindableProperty.Create(
            nameof(RightImageClickedCommand), typeof(ICommand), typeof(JaldazoDefaultRow), null);

        public ICommand RightImageClickedCommand { get => (ICommand)GetValue(RightImageClickedCommandProperty); set => SetValue(RightImageClickedCommandProperty, value); }

        /// <summary>
        /// This field and the ones below have no CLR property wrapper. They can be used only
        /// through bindings or GetValue/SetValue with the field. The string defaults are
        /// string.Empty rather than null.
        /// </summary>
        public static readonly BindableProperty CenterImageProperty = BindableProperty.Create(
            propertyName: "CenterImage",
            returnType: typeof(string),
            declaringType: typeof(JaldazoDefaultRow),
            defaultValue: string.Empty);

        public static readonly BindableProperty LeftImageClickedCommandProperty = BindableProperty.Create(
            propertyName: "LeftImageClickedCommand",
            returnType: typeof(ICommand),
            declaringType: typeof(JaldazoDefaultRow),
            defaultValue: default(ICommand));

        public static readonly BindableProperty CenterImageClickedCommandProperty = BindableProperty.Create(
            propertyName: "CenterImageClickedCommand",
            returnType: typeof(ICommand),
            declaringType: typeof(JaldazoDefaultRow),
            defaultValue: default(ICommand));

        public static readonly BindableProperty CenterTextProperty = BindableProperty.Create(
            propertyName: "CenterText",
            returnType: typeof(string),
            declaringType: typeof(JaldazoDefaultRow),
            defaultValue: string.Empty);

        public static readonly BindableProperty CenterText2Property = BindableProperty.Create(
            propertyName: "CenterText2",
            returnType: typeof(string),
            declaringType: typeof(JaldazoDefaultRow),
            defaultValue: string.Empty);

        public static readonly BindableProperty CenterTextStyleProperty = BindableProperty.Create(
            propertyName: "CenterTextStyle",
            returnType: typeof(Style),
            declaringType: typeof(JaldazoDefaultRow),
            defaultValue: default(Style));

        public static readonly BindableProperty CenterText2StyleProperty = BindableProperty.Create(
            propertyName: "CenterText2Style",
            returnType: typeof(Style),
            declaringType: typeof(JaldazoDefaultRow),
            defaultValue: default(Style));

        /// <summary>
        /// The default FullWidth does not trigger the callback, so gridContainer keeps its XAML
        /// margin until DividerType is changed.
        /// </summary>
        public static readonly BindableProperty DividerTypeProperty = BindableProperty.Create(
            propertyName: "DividerType",
            returnType: typeof(DividerType),
            declaringType: typeof(JaldazoDefaultRow),
            propertyChanged: OnDividerTypePropertyChanged,
            defaultValue: DividerType.FullWidth);

        /// <summary>
        /// InitializeComponent has to run first, because the property callbacks and the handlers
        /// depend on the named children it creates.
        /// </summary>
        public JaldazoDefaultRow() : base()
        {
            InitializeComponent();

            // The recognizer is attached to the row itself, so a tap anywhere on the row reaches
            // the handler.
            TapGestureRecognizer tap = new TapGestureRecognizer();
            this.GestureRecognizers.Add(tap);
            tap.Tapped += TapGestureRecogniser_Tapped;
        }

        public event EventHandler<EventArgs> Tapped;
        /// <summary>
        /// A null TappedCommand makes the ?? false yield false, so nothing executes. If CanExecute
        /// returns false, the command is also skipped. Either way, Tapped is still raised
        /// afterwards.
        /// </summary>
        void TapGestureRecogniser_Tapped(object sender, EventArgs e)
        {
            object bindingContext = this.BindingContext;

            if (TappedCommand?.CanExecute(bindingContext) ?? false)
            {
                TappedCommand?.Execute(bindingContext);
            }

            Tapped?.Invoke(this, e);
        }


        public event EventHandler<ItemTappedEventArgs> RightImageTapped;
        /// <summary>
        /// Precondition: sender must be a View, because item.BindingContext is read without a null
        /// check. Unlike the row handler, TappedCommand runs here without a CanExecute check. The
        /// order is row command, Tapped, image command, then RightImageTapped.
        /// </summary>
        void RightImage_Tapped(object sender, EventArgs e)
        {
            View item = sender as View;
            // The row's context drives the row-level command and event. The tapped view's own
            // context, which can differ if the image has its own binding, goes to the image
            // command and event.
            object bindingContext = this.BindingContext;

            // Execute existing commands
            TappedCommand?.Execute(bindingContext);
            Tapped?.Invoke(this, e);

            // New image clicked command
            Execute(RightImageClickedCommand, item.BindingContext);
            // The tapped view's BindingContext is sent out as ItemTappedEventArgs.Item, so
            // listeners get the data behind the image rather than the view.
            RightImageTapped?.Invoke(this, new ItemTappedEventArgs { Item = item.BindingContext });
        }

        /// <summary>
        /// The pattern match ignores any object that isn't this control. Only FullWidth and
        /// Indented change gridContainer's margin. None and OnlyBetweenRelatedItems leave it as it
        /// was, so going from Indented to None keeps the 16-unit left indent.
        /// </summary>
        private static void OnDividerTypePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is JaldazoDefaultRow control)
            {
                switch ((DividerType)newValue)
                {
                    case DividerType.None:
                        {
                            break;
                        }
                    case DividerType.OnlyBetweenRelatedItems:
                        {
                            break;
                        }
                    case DividerType.FullWidth:
                        {
                            // FullWidth removes every margin, so the container spans the whole
                            // row.
                            control.gridContainer.Margin = new Thickness(0);
                            break;
                        }
                    case DividerType.Indented:
                        {
                            // Indented shifts the container 16 units from the left and leaves the
                            // other sides at 0.
                            control.gridContainer.Margin = new Thickness(16, 0, 0, 0);
                            break;
                        }
                }
            }
        }
    }
}
