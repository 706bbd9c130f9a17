/*
 * A reusable row view whose label text, label style, divider look, height and selection flag are
 * all bindable properties, which the XAML layout is expected to bind to. The constructor attaches
 * a tap recognizer to the whole row. A tap runs the bound command when it allows execution, then
 * raises the Tapped event.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace Jaldazo.XamarinApp.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JaldazoCheckboxRow : ContentView
    {
        /// <summary>
        /// Defaults to null, so a row with no bound command only raises Tapped.
        /// </summary>
        public static readonly BindableProperty TappedCommandProperty =
			BindableProperty.Create("TappedCommand", typeof(ICommand), typeof(JaldazoDefaultRow), null, BindingMode.OneWay);
                                     
		/// <summary>
		/// When this stays null, the tap handler passes the row's BindingContext to the command
		/// instead.
		/// </summary>
		public static readonly BindableProperty TappedCommandParameterProperty =
			BindableProperty.Create("TappedCommandParameter", typeof(object), typeof(JaldazoDefaultRow), null, BindingMode.OneWay);
                                     
        /// <summary>
        /// Binds two-way by default, so a value set on the row flows back to its source; the tap
        /// handler shown here never changes it.
        /// </summary>
        public static readonly BindableProperty SelectedProperty =
            BindableProperty.Create("Selected", typeof(bool), typeof(JaldazoCheckboxRow), false, BindingMode.TwoWay);
                                     
		public static readonly BindableProperty ShowDividerProperty =
            BindableProperty.Create("ShowDivider", typeof(bool), typeof(bool), true);
        
        public static readonly BindableProperty HeightProperty =
            BindableProperty.Create("Height", typeof(int), typeof(int), 56);
        
        /// <summary>
        /// The default has a left margin of 8 and a right margin of -16, so the divider reaches 16
        /// units past the row's right edge.
        /// </summary>
        public static readonly BindableProperty DividerMarginProperty =
            BindableProperty.Create("DividerMargin", typeof(Thickness), typeof(JaldazoDefaultRow), new Thickness(8, 0, -16, 0), BindingMode.OneWay);
        
        public static readonly BindableProperty LeftTextProperty =
            BindableProperty.Create("LeftText", typeof(string), typeof(string));
        
        public static readonly BindableProperty DividerColorProperty =
            BindableProperty.Create("DividerColor", typeof(Color), typeof(JaldazoDefaultRow), Color.FromHex("#d9d9d9"), BindingMode.OneWay);
        
        /// <summary>
        /// The default is a Label style built once on the BaseResourceKey, so every row that keeps
        /// the default shares this one Style instance.
        /// </summary>
        public static readonly BindableProperty LeftTextStyleProperty =
            BindableProperty.Create("LeftTextStyle", typeof(Style), typeof(JaldazoDefaultRow), new Style(typeof(Label)) { BaseResourceKey = "Netto16LeftRegularBlack" }, BindingMode.OneWay);
        
        public ICommand TappedCommand
        {
            get { return (ICommand)GetValue(TappedCommandProperty); }
            set { SetValue(TappedCommandProperty, value); }
		}
        
        public object TappedCommandParameter
        {
            get { return GetValue(TappedCommandParameterProperty); }
            set { SetValue(TappedCommandParameterProperty, value); }
        }
        
        public bool Selected 
        {
            get { return (bool)GetValue(SelectedProperty); }
            set { SetValue(SelectedProperty, value); }
        }
        
        public bool ShowDivider
        {
            get { return (bool)GetValue(ShowDividerProperty); }
            set { SetValue(ShowDividerProperty, value); }
        }
        
        public int Height
        {
            get { return (int)GetValue(HeightProperty); }
            set { SetValue(HeightProperty, value); }
        }
        
        public Thickness DividerMargin
        {
            get { return (Thickness)GetValue(DividerMarginProperty); }
            set { SetValue(DividerMarginProperty, value); }
        }
        
        public string LeftText
        {
            get { return (string)GetValue(LeftTextProperty); }
            set { SetValue(LeftTextProperty, value); }
        }
        
        public Color DividerColor
        {
            get { return (Color)GetValue(DividerColorProperty); }
            set { SetValue(DividerColorProperty, value); }
        }
        
        public Style LeftTextStyle
        {
            get { return (Style)GetValue(LeftTextStyleProperty); }
            set { SetValue(LeftTextStyleProperty, value); }
        }

        public event EventHandler<EventArgs> Tapped;

		public JaldazoCheckboxRow()
		{
            // The XAML layout has to be built here, before any gesture wiring.
            InitializeComponent();
            TapGestureRecognizer tapper = new TapGestureRecognizer();
            // The recognizer sits on the view itself, so a tap anywhere in the row counts.
            this.GestureRecognizers.Add(tapper);
            tapper.Tapped += TapGestureRecogniser_Tapped;
		}

		private void TapGestureRecogniser_Tapped(object sender, EventArgs e)
		{
            // For example, if the parameter is unset and the row's BindingContext is a list item,
            // that item goes to both CanExecute and Execute.
            var parameter = TappedCommandParameter ?? BindingContext;
            // Comparing with true makes a null command count as "cannot execute".
            if (TappedCommand?.CanExecute(parameter) == true)
            {
                TappedCommand?.Execute(parameter);
			}
            // Tapped is raised after the command step on every tap, whether or not the command
            // ran.
            Tapped?.Invoke(this, e);
		}
    }
}
