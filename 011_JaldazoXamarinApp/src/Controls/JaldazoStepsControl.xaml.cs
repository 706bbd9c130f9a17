/*
 * A three-step progress indicator whose Next handler moves the highlight one step forward per
 * click. The current step is known only from which XAML images are visible, so the handler tests
 * steps 1, 2 and 3 in order, then the all-finished case. A finished step shows its finished image
 * and hides its number, and the following step gets its current image and a white number.
 */
using Jaldazo.Utils.Base.Services;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JaldazoStepsControl : ContentView
    {
        /// <summary>
        /// Resolved from the FreshIOC container on every access, not cached.
        /// </summary>
        public ILanguageService LanguageService => FreshMvvm.FreshIOC.Container.Resolve<ILanguageService>();

        public JaldazoStepsControl()
        {
            InitializeComponent();
        }

        private void Next_Clicked(object sender, EventArgs e)
        {
            // Only the first matching branch runs, so each click advances one step.
            if (step1_currentImg.IsVisible == true)
            {
                step1_currentImg.IsVisible = false;
                step1_finishedImg.IsVisible = true;

                step2_currentImg.IsVisible = true;

                step1_number.IsVisible = false;
                step2_number.TextColor = Color.White;
            }
            else if (step2_currentImg.IsVisible == true)
            {
                step2_currentImg.IsVisible = false;
                step2_finishedImg.IsVisible = true;

                step3_currentImg.IsVisible = true;

                step2_number.IsVisible = false;
                step3_number.TextColor = Color.White;

            }
            else if (step3_currentImg.IsVisible == true)
            {
                step3_currentImg.IsVisible = false;
                step3_finishedImg.IsVisible = true;

                // With step 3 finished, the next click matches only the reset branch.
                step3_number.IsVisible = false;
            }
            else if (step3_finishedImg.IsVisible == true)
            {
                // Resets to the starting look: step 1 current, and steps 2 and 3 back to their
                // non-current colour.
                step1_finishedImg.IsVisible = false;
                step1_currentImg.IsVisible = true;

                step1_number.IsVisible = true;
                step1_number.TextColor = Color.White;

                step2_finishedImg.IsVisible = false;
                step2_number.IsVisible = true;
                step2_number.TextColor = Color.FromHex("#232321");

                step3_finishedImg.IsVisible = false;
                step3_number.IsVisible = true;
                step3_number.TextColor = Color.FromHex("#232321");
            }
        }
    }
}
