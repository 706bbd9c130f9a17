/*
 * Navigation page that adds a bindable TransitionType, so the transition for its pages can be set
 * from XAML or through a binding.
 */
using Jaldazo.XamarinApp.Enums;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Core
{
    public class JaldazoTransitionNavigationPage : NavigationPage
    {
        public JaldazoTransitionNavigationPage()
        {
        }

        public JaldazoTransitionNavigationPage(Page page) : base(page)
        {
        }

        /// <summary>
        /// Defaults to ETransitionType.Default when never set.
        /// </summary>
        public static readonly BindableProperty TransitionTypeProperty = BindableProperty.Create(
            nameof(TransitionType), typeof(ETransitionType), typeof(JaldazoNavigationPage), ETransitionType.Default);

        public ETransitionType TransitionType
        {
            get => (ETransitionType) GetValue(TransitionTypeProperty);
            set => SetValue(TransitionTypeProperty, value);
        }
    }
}
