/*
 * A content view with a badge and sort and filter tap targets. A tap on either target runs the
 * matching bound command with the tapped view's binding context, then records a usage event
 * through the architecture-specific service, then raises the matching C# event. Badge text set on
 * this control is pushed to the child badge by a property-changed callback. Services come from the
 * FreshIOC container.
 */
using System;
using System.Windows.Input;
using Jaldazo.Utils.Base.Services;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Enums;
using FreshMvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JaldazoSortAndFilterBox : ContentView
    {
        private readonly IArchitectureSpecific _architectureSpecific;

        /// <summary>
        /// The change callback copies the new value onto the badge child built by
        /// InitializeComponent; a non-string value becomes null through the as cast.
        /// </summary>
        public static readonly BindableProperty BadgeTextProperty = BindableProperty.Create(nameof(BadgeText), typeof(string), typeof(JaldazoSortAndFilterBox), null, BindingMode.Default, null, (bindable, oldValue, newValue) =>
        {
            ((JaldazoSortAndFilterBox)bindable).badge.BadgeText = newValue as string;
        });

        public string BadgeText
        {
            get => (string)GetValue(BadgeTextProperty);
            set => SetValue(BadgeTextProperty, value);
        }

        public static readonly BindableProperty FilterTappedCommandProperty = BindableProperty.Create(nameof(FilterTappedCommand), typeof(ICommand), typeof(JaldazoSortAndFilterBox));

        public ICommand FilterTappedCommand
        {
            get => (ICommand)GetValue(FilterTappedCommandProperty);
            set => SetValue(FilterTappedCommandProperty, value);
        }

        public event EventHandler<EventArgs> SortTapped;

        public event EventHandler<EventArgs> FilterTapped;

        public static readonly BindableProperty SortTappedCommandProperty = BindableProperty.Create(nameof(SortTappedCommand), typeof(ICommand), typeof(JaldazoSortAndFilterBox));

        /// <summary>
        /// The steps run in a fixed order: command, then tracking, then SortTapped subscribers. The
        /// command parameter is the binding context of the tapped view, not of this control.
        /// </summary>
        void SortCommandTapped(object sender, EventArgs e)
        {
            var view = sender as View;

            Execute(SortTappedCommand, view.BindingContext);

            _architectureSpecific.TrackAdjustEvent(AdjustEventType.UseSort);

            SortTapped?.Invoke(this, e);
        }

        /// <summary>
        /// The filter handler uses the same order as the sort handler but tracks the filter event
        /// type.
        /// </summary>
        void FilterCommandTapped(object sender, EventArgs e)
        {
            var view = sender as View;

            Execute(FilterTappedCommand, view.BindingContext);

            _architectureSpecific.TrackAdjustEvent(AdjustEventType.UseFilter);

            FilterTapped?.Invoke(this, e);
        }

        public ICommand SortTappedCommand
        {
            get => (ICommand)GetValue(SortTappedCommandProperty);
            set => SetValue(SortTappedCommandProperty, value);
        }

        /// <summary>
        /// A null command is ignored, and CanExecute gates Execute with the same parameter, so a
        /// command that declines does nothing.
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

        /// <summary>
        /// The service is resolved from the container on every read, not stored.
        /// </summary>
        public ILanguageService LanguageService => FreshIOC.Container.Resolve<ILanguageService>();

        public JaldazoSortAndFilterBox()
        {
            InitializeComponent();

            // The service is resolved once after InitializeComponent and kept for all later taps.
            _architectureSpecific = FreshIOC.Container.Resolve<IArchitectureSpecific>();
        }
    }
}
