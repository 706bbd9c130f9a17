/*
 * A collapsible section: tapping the header flips IsExpanded, and the change callback then swaps
 * the arrow icon, shows or hides the body and fades it in. The body view is built from
 * BodyContentTemplate whenever that property is set. ExpandIcon raises PropertyChanged itself, so
 * markup bound to it follows each toggle. Because IsExpanded defaults to false without firing its
 * callback, the constructor sets the collapsed state by hand.
 */
using Jaldazo.XamarinApp.Enums;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JaldazoExpander : ContentView
    {
        #region Icons

        private static readonly string ArrowDown = "arrow_down.png";

        private static readonly string ArrowUp = "arrow_up.png";

        #endregion

        #region Property Definition

        /// <summary>
        /// TwoWay by default, so a toggle from a header tap is written back to a bound view-model
        /// property.
        /// </summary>
        public static readonly BindableProperty IsExpandedProperty =
           BindableProperty.Create(
               "IsExpanded",
               typeof(bool),
               typeof(JaldazoExpander),
               false,
               defaultBindingMode: BindingMode.TwoWay,
               propertyChanged: OnIsExpandedChanged);

        public bool IsExpanded
        {
            get => (bool)GetValue(IsExpandedProperty);
            set => SetValue(IsExpandedProperty, value);
        }

        private static void OnIsExpandedChanged(BindableObject bindable,
        object oldvalue, object newvalue)
        {
            var control = (JaldazoExpander)bindable;

            control.OnIsExpandedChanged();
        }

        public static readonly BindableProperty TitleProperty =
           BindableProperty.Create(
               "Title",
               typeof(string),
               typeof(JaldazoExpander),
               string.Empty,
               defaultBindingMode: BindingMode.OneWay);

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public static readonly BindableProperty BodyContentTemplateProperty =
           BindableProperty.Create(
               "BodyContentTemplate",
               typeof(DataTemplate),
               typeof(JaldazoExpander),
               defaultBindingMode: BindingMode.TwoWay,
               propertyChanged: ContentBodyTemplatePropertyChanged);

        public DataTemplate BodyContentTemplate
        {
            get => (DataTemplate)GetValue(BodyContentTemplateProperty);
            set => SetValue(BodyContentTemplateProperty, value);
        }

        private static void ContentBodyTemplatePropertyChanged(BindableObject bindable,
           object oldvalue, object newvalue)
        {
            var control = (JaldazoExpander)bindable;
            var template = control.BodyContentTemplate;

            if (template != null)
            {
                // A fresh view is built on each template change and replaces the old body; a
                // template whose root is not a View makes this cast throw.
                var content = (View)template.CreateContent();

                control.BodyContentView.Content = content;
            }
            else
            {
                control.BodyContentView.Content = null;
            }
        }

        #endregion

        #region Private members

        private string _expandIcon;

        #endregion

        #region Public members

        /// <summary>
        /// Unlike the bindable properties, this is a plain CLR property that notifies by name.
        /// </summary>
        public string ExpandIcon
        {
            get { return _expandIcon; }
            set
            {
                _expandIcon = value;
                OnPropertyChanged(nameof(ExpandIcon));
            }
        }

        #endregion

        #region Constructor

        public JaldazoExpander()
        {
            InitializeComponent();
            Init();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// The collapsed state set here mirrors what OnIsExpandedChanged would set for false, since
        /// that callback does not run for the default value.
        /// </summary>
        private void Init()
        {
            ExpandIcon = ArrowDown;
            BodyContentView.IsVisible = false;
        }

        private void HeaderContent_OnTapped(object sender, System.EventArgs e)
        {
            // Goes through the bindable setter, so the change callback and any two-way binding
            // both see the new value.
            IsExpanded = !IsExpanded;
        }

        private void OnIsExpandedChanged()
        {
            if (!IsExpanded)
            {
                // Collapsing drops opacity to 0, so the next expand starts from 0 and the fade
                // below animates to full opacity over 400 ms.
                BodyContentView.Opacity = 0;
            }

            ExpandIcon = IsExpanded ? ArrowUp : ArrowDown;
            BodyContentView.IsVisible = IsExpanded;
            // This also runs on collapse, but the body is already hidden by then, so the fade only
            // shows when expanding.
            BodyContentView.FadeTo(1, 400, Easing.SpringOut);
        }

        #endregion
    }
}
