/*
 * A reusable search box view that wraps an entry (_searchEntry), a clear button (_clearSearch) and
 * a cancel action, and exposes its commands and text as bindable properties. The text-changed
 * handler copies the entry text into Text, shows the clear button and runs TextChangedCommand. The
 * search and completion handlers run SearchCommand, passing a SearchBarViewModel with Query filled
 * in when that is the BindingContext, else the raw text. Focus raises CancelButtonVisible only
 * when a CancelSearchCommand is bound, and losing focus lowers it. Every command goes through
 * Execute, which skips null commands and those refusing CanExecute.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Jaldazo.Shop.ViewModels;
using Jaldazo.XamarinApp;
using Jaldazo.XamarinApp.Controls;
using Microsoft.AppCenter.Crashes;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JaldazoSearchBar : ContentView
    {
        #region Bindable Properties



        public static readonly BindableProperty SearchCommandProperty =
            BindableProperty.Create(nameof(SearchCommand), typeof(ICommand), typeof(JaldazoSearchBar),
                propertyChanged: null
            );

        public static readonly BindableProperty TextChangedCommandProperty =
            BindableProperty.Create(nameof(TextChangedCommand), typeof(ICommand), typeof(JaldazoSearchBar),
                propertyChanged: null
            );
        public static readonly BindableProperty CancelSearchCommandProperty =
            BindableProperty.Create(nameof(CancelSearchCommand), typeof(ICommand), typeof(JaldazoSearchBar),
                propertyChanged: null
            );

        public static readonly BindableProperty TextProperty =
        BindableProperty.Create(nameof(Text), typeof(string), typeof(JaldazoSearchBar),
            propertyChanged: null
        );

        public static readonly BindableProperty PlaceHolderTextProperty =
            BindableProperty.Create(nameof(PlaceHolderText), typeof(string), typeof(JaldazoSearchBar),
                propertyChanged: null
            );

        /// <summary>
        /// OneWayToSource pushes this flag out to a bound source; with the private setter below,
        /// consumers can observe the flag but never set it. It starts false.
        /// </summary>
        public static readonly BindableProperty CancelButtonVisibleProperty =
            BindableProperty.Create(nameof(CancelButtonVisible), typeof(bool), typeof(JaldazoSearchBar),
                defaultBindingMode: BindingMode.OneWayToSource,
                propertyChanged: null
            );

        #endregion Bindable Properties
        #region Properties
        public ICommand SearchCommand
        {
            get => (ICommand)GetValue(SearchCommandProperty);
            set => SetValue(SearchCommandProperty, value);
        }

        public ICommand TextChangedCommand
        {
            get => (ICommand)GetValue(TextChangedCommandProperty);
            set => SetValue(TextChangedCommandProperty, value);
        }
        public ICommand CancelSearchCommand
        {
            get => (ICommand)GetValue(CancelSearchCommandProperty);
            set => SetValue(CancelSearchCommandProperty, value);
        }

        public string Text
        {
            get => GetValue(TextProperty) as string;
            set => SetValue(TextProperty, value);
        }

        public string PlaceHolderText
        {
            get => GetValue(PlaceHolderTextProperty) as string;
            set => SetValue(PlaceHolderTextProperty, value);
        }
        public bool CancelButtonVisible
        {
            get => (bool)GetValue(CancelButtonVisibleProperty);
            private set => SetValue(CancelButtonVisibleProperty, value);
        }
        #endregion
        #region Constructors
        public JaldazoSearchBar()
        {
            InitializeComponent();
        }
        #endregion Constructors

        #region EventHandlers
        async void ClearSearch_Clicked(object sender, EventArgs e)
        {
            // Unfocused is detached so that clearing and refocusing does not reset
            // CancelButtonVisible to false; the finally block reattaches it even if a step throws.
            _searchEntry.Unfocused -= SearchEntry_Unfocused;
            try
            {
                _searchEntry.Text = "";
                // Awaiting yields control, so Focus runs in a later continuation rather than
                // inside the click handler itself.
                await Task.Delay(1);
                _searchEntry.Focus();
            }
            finally
            {
                _searchEntry.Unfocused += SearchEntry_Unfocused;
            }
        }
        private void SearchEntry_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                string newText = e.NewTextValue;
                Text = newText;
                // The clear button shows only for non-empty text: "abc" shows it, while "" or null
                // hides it.
                _clearSearch.IsVisible = !string.IsNullOrEmpty(newText);
                Execute(TextChangedCommand, newText);
            }
            catch (Exception exc)
            {
                // Errors, including any thrown by TextChangedCommand, are reported to App Center
                // and swallowed so typing never crashes the view.
                Crashes.TrackError(exc);
            }
        }
        /// <summary>
        /// Shared gate for all commands: a null command is ignored, and Execute is called only
        /// after CanExecute with the same parameter returns true.
        /// </summary>
        protected void Execute(ICommand command, object parameter = null)
        {
            if (command == null)
            {
                return;
            }
            if (command.CanExecute(parameter))
            {
                command.Execute(parameter);
            }
        }
        void SearchClicked(object sender, EventArgs e)
        {
            // This logic is duplicated in SearchEntry_Completed below; a change to one should be
            // made to both so both paths send the same parameter.
            SearchBarViewModel viewModel = BindingContext as SearchBarViewModel;
            if (viewModel != null)
            {
                viewModel.Query = _searchEntry.Text;
                Execute(SearchCommand, viewModel);
                return;
            }
            // Without a SearchBarViewModel context, the command receives the entry text string
            // instead of a view model.
            Execute(SearchCommand, _searchEntry.Text);
        }
        void SearchEntry_Completed(object sender, EventArgs e)
        {
            SearchBarViewModel viewModel = BindingContext as SearchBarViewModel;
            if (viewModel != null)
            {
                viewModel.Query = _searchEntry.Text;
                Execute(SearchCommand, viewModel);
                return;
            }
            Execute(SearchCommand, _searchEntry.Text);
        }
        private void SearchEntry_Focused(object sender, FocusEventArgs e)
        {
            // With no cancel command bound the flag is left unchanged, so there is nothing for a
            // cancel button to trigger.
            if (CancelSearchCommand != null)
            {
                CancelButtonVisible = true;
            }
        }
        private void SearchEntry_Unfocused(object sender, FocusEventArgs e)
        {
            CancelButtonVisible = false;
        }

        void Cancel_ButtonClicked(object sender, EventArgs e)
        {
            // Clearing sets null here, unlike the empty string used by ClearSearch_Clicked; both
            // are treated as empty when the clear button's visibility is computed.
            _searchEntry.Text = null;
            CancelButtonVisible = false;
            // The cancel command always receives a null parameter.
            Execute(CancelSearchCommand, null);
        }

        /// <summary>
        /// Focus landing on the grid is forwarded to the entry after one yield, in the same way
        /// ClearSearch_Clicked refocuses it.
        /// </summary>
        private async void JaldazoGrid_Focused(object sender, FocusEventArgs e)
        {
            await Task.Delay(1);
            _searchEntry.Focus();
        }
        #endregion EventHandlers
    }
}
