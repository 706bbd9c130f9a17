/*
 * Code-behind for a XAML card view: the constructor loads the compiled markup, and one bindable
 * command property, null until set or bound, lets the host supply an ICommand.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JaldazoFreeSamplesCard : ContentView
    {
        #region Bindable Properties
        /// <summary>
        /// Bindings that give no mode default to TwoWay and so can write the command back to their
        /// source.
        /// </summary>
        public static readonly BindableProperty FreeSamplesCommandProperty = BindableProperty.Create("FreeSamplesCommand", typeof(System.Windows.Input.ICommand), typeof(JaldazoFreeSamplesCard), null, BindingMode.TwoWay);

        public System.Windows.Input.ICommand FreeSamplesCommand
        {
            get { return (System.Windows.Input.ICommand)GetValue(FreeSamplesCommandProperty); }
            set { SetValue(FreeSamplesCommandProperty, value); }
        }
        #endregion

        public JaldazoFreeSamplesCard()
        {
            InitializeComponent();
        }
    }
}
