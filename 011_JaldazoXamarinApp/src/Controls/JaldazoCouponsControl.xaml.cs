/*
 * Exposes a coupon view whose bindable properties pass commands, a command parameter and a pending
 * coupon code from a binding context into its compiled XAML layout, while ShowHint flows back out
 * to its source. Focus on the coupon entry is re-raised as CouponFocused, and a language service
 * is resolved from the FreshIOC container.
 */
using System;
using System.Windows.Input;
using FreshMvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Jaldazo.Utils.Base.Services;

namespace Jaldazo.XamarinApp.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JaldazoCouponsControl : ContentView
    {
        /// <summary>
        /// OneWayToSource makes the control push its value to the bound source, so a bound
        /// view-model property receives true by default, and changes made on the view model never
        /// reach the control.
        /// </summary>
        public static readonly BindableProperty ShowHintProperty =
            BindableProperty.Create(nameof(ShowHint), typeof(bool), typeof(JaldazoCouponsControl), true,
                BindingMode.OneWayToSource);

        public static readonly BindableProperty SaveButtonClickCommandParameterProperty =
            BindableProperty.Create(nameof(SaveButtonClickCommandParameter), typeof(object),
                typeof(JaldazoCouponsControl), null, BindingMode.OneWay);

        public static readonly BindableProperty RemoveButtonClickCommandProperty =
            BindableProperty.Create(nameof(RemoveButtonClickCommand), typeof(ICommand),
                typeof(JaldazoCouponsControl), null, BindingMode.OneWay);

        public static readonly BindableProperty SaveButtonClickCommandProperty =
            BindableProperty.Create(nameof(SaveButtonClickCommand), typeof(ICommand),
                typeof(JaldazoCouponsControl), null, BindingMode.OneWay);

        /// <summary>
        /// Defaults to an empty string rather than null, so reads return a non-null value until
        /// null is bound or set.
        /// </summary>
        public static readonly BindableProperty PendingCouponCodeProperty =
            BindableProperty.Create(nameof(PendingCouponCode), typeof(string),
                typeof(JaldazoCouponsControl), string.Empty, BindingMode.OneWay);

        public JaldazoCouponsControl()
        {
            // Loads the XAML layout compiled for this partial class.
            InitializeComponent();
        }

        /// <summary>
        /// Gets a value indicating whether a hint should be displayed.
        /// </summary>
        /// <value><c>true</c> if display hint; otherwise, <c>false</c>.</value>
        public bool ShowHint
        {
            get => (bool) GetValue(ShowHintProperty);
            set => SetValue(ShowHintProperty, value);
        }

        public ICommand RemoveButtonClickCommand
        {
            get => (ICommand) GetValue(RemoveButtonClickCommandProperty);
            set => SetValue(RemoveButtonClickCommandProperty, value);
        }

        public ICommand SaveButtonClickCommand
        {
            get => (ICommand) GetValue(SaveButtonClickCommandProperty);
            set => SetValue(SaveButtonClickCommandProperty, value);
        }

        public object SaveButtonClickCommandParameter
        {
            get => GetValue(SaveButtonClickCommandParameterProperty);
            set => SetValue(SaveButtonClickCommandParameterProperty, value);
        }

        public string PendingCouponCode
        {
            get => (string) GetValue(PendingCouponCodeProperty);
            set => SetValue(PendingCouponCodeProperty, value);
        }

        public event EventHandler CouponFocused;

        /// <summary>
        /// Resolved from the container on each read and not cached, so whether reads share an
        /// instance depends on how ILanguageService is registered.
        /// </summary>
        public ILanguageService LanguageService => FreshIOC.Container.Resolve<ILanguageService>();

        /// <summary>
        /// Re-raises focus as CouponFocused with this control as sender, dropping the
        /// FocusEventArgs; nothing happens when no handler is attached.
        /// </summary>
        private void CouponEntry_OnFocused(object sender, FocusEventArgs e) => CouponFocused?.Invoke(this, EventArgs.Empty);
    }
}
