/*
 * Pops this modal page when close is tapped, and keeps a single highlighted item by moving
 * "Selected" and "UnSelected" visual states from the previously tapped frame and icon to the new
 * ones.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SortPage
    {
        /// <summary>
        /// Null until the first tap; after that it holds the frame to reset on the next selection.
        /// </summary>
        private Frame _selectedItemFrame;
        private Image _selectedItemIcon;

        public SortPage()
        {
            InitializeComponent();
        }

        private async void OnCloseTapped(object sender, EventArgs e)
        {
            await Navigation.PopModalAsync();
        }

        private void Item_Selected(object sender, EventArgs e)
        {
            if (this._selectedItemFrame != null)
                VisualStateManager.GoToState(_selectedItemFrame, "UnSelected");
            VisualStateManager.GoToState((Frame) sender, "Selected");
            _selectedItemFrame = (Frame) sender;

            if (_selectedItemIcon != null)
            {
                VisualStateManager.GoToState(_selectedItemIcon, "UnSelected");
            }

            // Expects the tapped frame's first child to be a Grid whose first child is the icon
            // Image; any other layout throws InvalidCastException.
            VisualStateManager.GoToState((Image) ((Grid) _selectedItemFrame.Children[0]).Children[0], "Selected");
            _selectedItemIcon = (Image) ((Grid) _selectedItemFrame.Children[0]).Children[0];
        }
    }
}
