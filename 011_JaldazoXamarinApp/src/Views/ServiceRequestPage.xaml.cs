/*
 * Makes room while the editor has focus: its focus handler enlarges the send button's bottom
 * margin and scrolls the editor to the top of the view. Losing focus puts back the bottom margin
 * saved in OnAppearing and scrolls back to the top.
 */
using System;
using Jaldazo.XamarinApp.Controls;
using Jaldazo.XamarinApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ServiceRequestPage : PageBase
    {
        private double _sendMessageBtnMarginBottom;


        public ServiceRequestPage()
            : base(false, false, false)
        {
            InitializeComponent();

            SetNavigationImage(HeaderBarNavigationType.Cross);
        }


        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Recorded on every appearance. The unfocus handler restores this value, so any
            // earlier focus-time enlargement is undone.
            _sendMessageBtnMarginBottom = SendMessageBtn.Margin.Bottom;
        }


        private async void Editor_OnFocused(object sender, FocusEventArgs e)
        {
            // For example, editor height 100 and button top margin 10 give a bottom margin of 135.
            var bottomOffset = CustomEditor.Height + SendMessageBtn.Margin.Top + 25d;
            SendMessageBtn.Margin = new Thickness(SendMessageBtn.Margin.Left, SendMessageBtn.Margin.Top, SendMessageBtn.Margin.Right, bottomOffset);

            var y = CustomEditor.Y;
            await ScrollView.ScrollToAsync(0, y, false);
        }


        private async void Editor_OnUnfocused(object sender, FocusEventArgs e)
        {
            SendMessageBtn.Margin = new Thickness(SendMessageBtn.Margin.Left, SendMessageBtn.Margin.Top, SendMessageBtn.Margin.Right, _sendMessageBtnMarginBottom);
            // Scrolls back to the top with no animation.
            await ScrollView.ScrollToAsync(0, 0, false);
        }
    }
}
