/*
 * A Xamarin.Forms button that, on each click, runs a bindable command with the clicked view's
 * binding context as its parameter, then raises its own ButtonClicked event.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls
{
    public class JaldazoButton : Button
    {
        /// <summary>
        /// Defaults to null and binds one way; with no command set, a click only raises
        /// ButtonClicked.
        /// </summary>
        public static readonly BindableProperty ItemTappedCommandProperty =
            BindableProperty.Create(propertyName: "ItemTappedCommand",
                returnType: typeof(ICommand),
                declaringType: typeof(JaldazoButton),
                defaultValue: null,
                defaultBindingMode: BindingMode.OneWay);

        public JaldazoButton()
        {
            Clicked += Button_OnClicked;
        }

        public event EventHandler<EventArgs> ButtonClicked;
        
        private void Button_OnClicked(object sender, EventArgs e)
        {
            View v = sender as View;
            // The command runs before ButtonClicked is raised, receiving the sender's binding
            // context as parameter.
            Execute(ItemTappedCommand, v.BindingContext);
            ButtonClicked?.Invoke(this, e);
        }

        public ICommand ItemTappedCommand
        {
            get => (ICommand) GetValue(ItemTappedCommandProperty);
            set => SetValue(ItemTappedCommandProperty, value);
        }

        public static void Execute(ICommand command, object parameter=null)
        {
            if (command == null)
                return;
            
            // The command runs only when CanExecute approves that same parameter.
            if (command.CanExecute(parameter: parameter))
                command.Execute(parameter: parameter);
        }
    }
}
