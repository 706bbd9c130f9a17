/*
 * Scrolls a grouped brand list to a letter's group, either when an A–Z index entry is tapped or
 * when the page model reports a one-character search. Both paths end in ScrollToIndex, which picks
 * the group whose ShortName matches the letter, ignoring case. The page model comes from the
 * binding context, and its search event is handled only while the page is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Jaldazo.Utils.Base.Services;
using Jaldazo.XamarinApp.ViewModels;

using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BrandMenuPage : PageBase
    {
        private BrandMenuPageModel _brandMenuPageModel;

        public BrandMenuPage() : base(false, false, false)
        {
            InitializeComponent();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // Stays null if the context is another type; OnAppearing and OnDisappearing assume it
            // is set.
            _brandMenuPageModel = BindingContext as BrandMenuPageModel;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Paired with the removal in OnDisappearing, so a hidden page stops reacting to
            // searches.
            _brandMenuPageModel.SearchStartedEvent += OnSearchStarted;
        }

        protected override void OnDisappearing()
        {
            _brandMenuPageModel.SearchStartedEvent -= OnSearchStarted;

            base.OnDisappearing();
        }

        private void JaldazoAZIndex_IndexTapped(object sender, Controls.IndexTappedEventArgs e)
        {
            // The vibration runs on a thread-pool task, so the scroll does not wait for it.
            Task.Run(() => Vibrate());

            ScrollToIndex(e.Index);
        }

        private void Vibrate()
        {
            try
            {
                Vibration.Vibrate(TimeSpan.FromMilliseconds(10));
            }
            catch (FeatureNotSupportedException)
            {
                // Feature not supported on device
            }
            catch (Exception)
            {
                // Other error has occurred.
            }
        }

        private void OnSearchStarted(object sender, string text)
        {
            // Only one non-blank character scrolls: "b" jumps to the B group, while "br" or " " is
            // ignored.
            if (text.Length > 1 || string.IsNullOrWhiteSpace(text))
            {
                return;
            }

            string index = text[0].ToString();

            ScrollToIndex(index);
        }

        private void ScrollToIndex(string index)
        {
            // Any source other than a List of groups gives null here, so no group is found.
            List<BrandGroupViewModel> brandGroups = list.ItemsSource as List<BrandGroupViewModel>;

            BrandGroupViewModel brandGroup = brandGroups?.FirstOrDefault(b => string.Equals(b.ShortName, index, StringComparison.InvariantCultureIgnoreCase));

            if(brandGroup is null)
            {
                return;
            }

            // Targets the group's first item, which is null for an empty group.
            list.ScrollTo(
                item: brandGroup.FirstOrDefault(),
                group: brandGroup,
                position: ScrollToPosition.Start,
                animated: false);
        }
    }
}
