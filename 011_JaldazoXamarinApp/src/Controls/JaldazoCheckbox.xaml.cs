/*
 * A tappable checkbox view: its image follows Selected and its label follows Text. A tap flips
 * Selected and then hands the new value to ClickedCommand. Because Selected binds two-way, the
 * flipped value also flows back to the bound source.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JaldazoCheckbox : ContentView
    {
        /// <summary>
        /// The change callback runs only when the value actually changes, so the image keeps its
        /// initial source until Selected first moves away from the default false.
        /// </summary>
        public static readonly BindableProperty SelectedProperty = BindableProperty.Create(nameof(Selected), typeof(bool), typeof(JaldazoCheckbox), false, BindingMode.TwoWay, propertyChanged: (bindable, oldValue, newValue) => ((JaldazoCheckbox)bindable).image.Source = (bool)newValue ? "checkbox_active" : "checkbox_default");
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(JaldazoCheckbox), null, BindingMode.Default, propertyChanged: (bindable, oldValue, newValue) => ((JaldazoCheckbox)bindable).text.Text = (string)newValue);
        public static readonly BindableProperty ClickedCommandProperty = BindableProperty.Create(nameof(ClickedCommand), typeof(ICommand), typeof(JaldazoCheckbox), null, BindingMode.OneWay);

        public JaldazoCheckbox()
        {
            InitializeComponent();
        }

        public bool Selected
        {
            get => (bool)GetValue(SelectedProperty);
            set => SetValue(SelectedProperty, value);
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public ICommand ClickedCommand
        {
            get => (ICommand)GetValue(ClickedCommandProperty);
            set => SetValue(ClickedCommandProperty, value);
        }

        void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // Flip first so the command sees the new state: false becomes true, and CanExecute and
            // Execute both receive true.
            SetValue(SelectedProperty, !Selected);
            // Comparing with true skips Execute both when no command is bound and when CanExecute
            // returns false.
            if (ClickedCommand?.CanExecute(Selected) == true)
                ClickedCommand?.Execute(Selected);
        }
    }
}
