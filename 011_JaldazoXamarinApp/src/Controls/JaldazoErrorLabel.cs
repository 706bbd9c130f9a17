/*
 * Shows the control only while its bound Errors sequence holds at least one entry. The constructor
 * hides it at start, and each new Errors value re-checks visibility.
 */
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JaldazoErrorLabel : ContentView
    {
        public static readonly BindableProperty ErrorsProperty =
            BindableProperty.Create("Errors", typeof(System.Collections.Generic.IEnumerable<string>),
               typeof(JaldazoErrorLabel), propertyChanged: OnErrorsChanged);

        public System.Collections.Generic.IEnumerable<string> Errors
        {
            get => (System.Collections.Generic.IEnumerable<string>)GetValue(ErrorsProperty);
            set => SetValue(ErrorsProperty, value);
        }

        private static void OnErrorsChanged(BindableObject bindable, object oldvalue, object newvalue)
        {
            var control = (JaldazoErrorLabel)bindable;
            // Null and empty sequences both hide the label: [] gives false and ["Required"] gives
            // true. Any() stops at the first element, so a lazy sequence is only partly enumerated
            // here.
            control.IsVisible = control.Errors != null && control.Errors.Any();
        }

        public JaldazoErrorLabel()
        {
            InitializeComponent();
            // The default Errors value is null and does not raise the change callback, so the
            // control has to start hidden here.
            IsVisible = false;
        }
    }
}
