/*
 * Shows a modally closed page that highlights one selected item at a time. Two fields remember the
 * last highlighted frame and its icon. Each tap moves the Selected visual state from the old pair
 * to the new one.
 */
using System;
using Jaldazo.XamarinApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VariationSelectionsPage
    {
        #region Fields

        /// <summary>
        /// Null until the first tap; holds the frame last put in the Selected state, so the next
        /// tap can reset it.
        /// </summary>
        private Frame _selectedItemFrame;
        private Image _selectedItemIcon;

        #endregion Fields

        #region Constructors

        public VariationSelectionsPage() : base(false, false, false)
        {
            InitializeComponent();

            this.SetNavigationImage(HeaderBarNavigationType.Cross);
        }

        #endregion Constructors

        #region Methods

        private async void OnCloseTapped(object sender, EventArgs e)
        {
            await this.Navigation.PopModalAsync();
        }

        /// <summary>
        /// Expects the sender to be a Frame whose first child is a Grid with an Image as its own
        /// first child; the icon is found only through that layout.
        /// </summary>
        private void Item_Selected(object sender, EventArgs e)
        {
            if (_selectedItemFrame != null)
            {
                // Remove color style from previous selected item
                VisualStateManager.GoToState(_selectedItemFrame, "UnSelected");
            }

            // Set color style to new selected item
            VisualStateManager.GoToState(sender as Frame, "Selected");

            _selectedItemFrame = sender as Frame;

            if (_selectedItemIcon != null)
            {
                // Remove color style from previous selected item
                VisualStateManager.GoToState(_selectedItemIcon, "UnSelected");
            }

            // Set color style to new selected item
            VisualStateManager.GoToState((_selectedItemFrame.Children[0] as Grid).Children[0] as Image, "Selected");

            _selectedItemIcon = (_selectedItemFrame.Children[0] as Grid).Children[0] as Image;
        }

        #endregion Methods
    }
}
