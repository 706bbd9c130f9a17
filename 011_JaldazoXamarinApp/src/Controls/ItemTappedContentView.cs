/*
 * ContentView base that turns a tap into two notifications: ItemTappedCommand and the ItemTapped
 * event. Derived views wire their own tap handlers to Item_Tapped. The tapped view's
 * BindingContext is passed as both the command parameter and the event item.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls
{
    public class ItemTappedContentView : ContentView
    {
        public static readonly BindableProperty ItemTappedCommandProperty =
            BindableProperty.Create(nameof(ItemTappedCommand), typeof(ICommand), typeof(ItemTappedContentView));

        public ICommand ItemTappedCommand
        {
            get => (ICommand)GetValue(ItemTappedCommandProperty);
            set => SetValue(ItemTappedCommandProperty, value);
        }

        /// <summary>
        /// Does nothing when the command is null or CanExecute returns false.
        /// </summary>
        protected void Execute(ICommand command, object parameter = null)
        {
            if (command == null)
                return;
            if (command.CanExecute(parameter))
                command.Execute(parameter);
        }

        /// <summary>
        /// The sender must be a View, or the cast throws. The command runs before the ItemTapped
        /// event is raised.
        /// </summary>
        protected void Item_Tapped(object sender, EventArgs e)
        {
            var view = (View)sender;
            Execute(ItemTappedCommand, view.BindingContext);
            ItemTapped?.Invoke(this, new ItemTappedEventArgs { Item = view.BindingContext });
        }

        public event EventHandler<ItemTappedEventArgs> ItemTapped;
    }
}
