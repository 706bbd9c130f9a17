/*
 * Filter page code-behind that hides the navigation bar, adds a platform effect to its range
 * slider and runs the view model's price-range command when a slider drag ends.
 */
using System;
using Jaldazo.XamarinApp.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FilterPage : PageBase
    {
        public FilterPage(): base(false, false, false)
        {
            InitializeComponent();

            SetNavigationImage(ViewModels.HeaderBarNavigationType.Back);

            NavigationPage.SetHasNavigationBar(this, false);
            RangeSlider.Effects.Add(Effect.Resolve("Jaldazo.XamarinApp.RangeSliderEffect"));
        }
        /// <summary>
        /// BindingContext must be a FilterPageModel, or the as-cast yields null and the command
        /// call throws a NullReferenceException.
        /// </summary>
        private void RangeSlider_OnDragCompleted(object sender, EventArgs e)
        {
            (BindingContext as ViewModels.FilterPageModel).PriceRangeChangedCommand.ExecuteIfPossible();
        }
    }
}
