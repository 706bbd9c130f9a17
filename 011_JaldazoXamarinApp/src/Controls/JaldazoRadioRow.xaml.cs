/*
 * A tappable radio-style row: a tap raises RadioRowTapped and then marks the row selected, and
 * Selected writes back to its binding two ways. ShowFrameSelected is computed from Selected and
 * ShowFrameWhenSelected, so changes to either raise its change notice by hand. Content assigned to
 * ContainerContent is moved into _contentFrame, and the default frame border colour and corner
 * radius are read and written straight on _frame.
 */
using System;

using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls
{
    public partial class JaldazoRadioRow : ContentView
    {
        public event EventHandler<EventArgs> RadioRowTapped;

        public static readonly BindableProperty ItemProperty = BindableProperty.Create(nameof(Item), typeof(object), typeof(JaldazoRadioRow));

        /// <summary>
        /// TwoWay lets a tap push true back to the bound source, and the callback refreshes the
        /// computed ShowFrameSelected.
        /// </summary>
        public static readonly BindableProperty SelectedProperty = BindableProperty.Create(
            nameof(Selected),
            typeof(bool),
            typeof(JaldazoRadioRow),
            default(bool),
            BindingMode.TwoWay,
            propertyChanged: OnSelectedChanged);

        public static readonly BindableProperty AlternativeDisplayModeProperty = BindableProperty.Create(nameof(AlternativeDisplayMode), typeof(bool), typeof(JaldazoRadioRow));
        public static readonly BindableProperty ShowDividerProperty = BindableProperty.Create(nameof(ShowDivider), typeof(bool), typeof(JaldazoRadioRow));
        public static readonly BindableProperty RadioImageProperty = BindableProperty.Create(nameof(RadioImage), typeof(string), typeof(JaldazoRadioRow), string.Empty);
        /// <summary>
        /// Defaults to true, so a selected row shows its frame unless this is turned off.
        /// </summary>
        public static readonly BindableProperty ShowFrameWhenSelectedProperty = BindableProperty.Create(nameof(ShowFrameWhenSelected), typeof(bool), typeof(JaldazoRadioRow), true);

        public static readonly BindableProperty ContainerContentProperty = BindableProperty.Create(
            nameof(ContainerContent),
            typeof(View),
            typeof(JaldazoRadioRow),
            default(View),
            BindingMode.Default,
            null, // validationDelegate
            OnContainerContentChanged);

        public Color SelectedFrameBorderColor { get; set; } = Color.Black;

        public JaldazoRadioRow()
        {
            // Must run first, since _frame and _contentFrame, used by the frame and content
            // properties, are created here.
            InitializeComponent();
        }

        public object Item
        {
            get { return GetValue(ItemProperty); }
            set { SetValue(ItemProperty, value); }
        }

        public bool Selected
        {
            get => (bool)GetValue(SelectedProperty);
            set => SetValue(SelectedProperty, value);
        }

        /// <summary>
        /// ShowFrameSelected has no bindable property of its own, so bindings on it only update
        /// when notified here.
        /// </summary>
        private static void OnSelectedChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((JaldazoRadioRow)bindable).OnPropertyChanged(nameof(ShowFrameSelected));
        }

        public bool AlternativeDisplayMode
        {
            get => (bool)GetValue(AlternativeDisplayModeProperty);
            set => SetValue(AlternativeDisplayModeProperty, value);
        }

        public bool ShowDivider
        {
            get => (bool)GetValue(ShowDividerProperty);
            set => SetValue(ShowDividerProperty, value);
        }

        public string RadioImage
        {
            get => (string)GetValue(RadioImageProperty);
            set => SetValue(RadioImageProperty, value);
        }

        public bool ShowFrameWhenSelected
        {
            get => (bool)GetValue(ShowFrameWhenSelectedProperty);
            set
            {
                SetValue(ShowFrameWhenSelectedProperty, value); ;
                OnPropertyChanged(nameof(ShowFrameSelected));
            }
        }

        /// <summary>
        /// Stored only on _frame rather than in a bindable property.
        /// </summary>
        public Color DefaultFrameBorderColor
        {
            get => _frame.BorderColor;
            set => _frame.BorderColor = value;
        }

        public float DefaultFrameCornerRadius
        {
            get => _frame.CornerRadius;
            set => _frame.CornerRadius = value;
        }

        public View ContainerContent
        {
            get => (View)GetValue(ContainerContentProperty);
            set => SetValue(ContainerContentProperty, value);
        }

        /// <summary>
        /// Each new ContainerContent replaces the inner frame's content.
        /// </summary>
        private static void OnContainerContentChanged(BindableObject bindableObject, object oldValue, object newValue)
        {
            ((JaldazoRadioRow)bindableObject)._contentFrame.Content = (View)newValue;
        }

        /// <summary>
        /// For example, Selected true with ShowFrameWhenSelected false gives false; only both true
        /// gives true.
        /// </summary>
        public bool ShowFrameSelected { get => Selected && ShowFrameWhenSelected; }

        /// <summary>
        /// Handlers run before Selected is set, so they still see the old value. A tap only ever
        /// sets Selected to true, so tapping a selected row leaves it selected.
        /// </summary>
        void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            RadioRowTapped?.Invoke(this, e);
            SetValueCore(SelectedProperty, true);
        }
    }
}
