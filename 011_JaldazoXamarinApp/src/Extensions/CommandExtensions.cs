/*
 * Runs an ICommand only when it is non-null and CanExecute returns true for the same parameter
 * that Execute then receives.
 */
using System.Windows.Input;

namespace Jaldazo.XamarinApp.Extensions
{
    static class CommandExtensions
    {
        public static void ExecuteIfPossible(this ICommand command, object commandParameter = null)
        {
            if (command != null)
            {
                if (command.CanExecute(commandParameter))
                {
                    command.Execute(commandParameter);
                }
            }
        }
    }
}
