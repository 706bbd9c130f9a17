/*
 * ICommand implementations that run an async delegate: one without a parameter and one typed by
 * its parameter. Each blocks re-entry with an interlocked flag and reports failures instead of
 * letting them escape the async void Execute. Each raises CanExecuteChanged and an IsExecuting
 * change at start and end, so bound controls disable while work runs. With singleExecution the
 * flag is never cleared, so the command runs once and then stays disabled.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Jaldazo.Shop.ViewModels;
using Microsoft.AppCenter.Crashes;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Core
{
    public class AsyncCommand : ViewModelBase, ICommand
    {
        /// <summary>
        /// 0 when idle; 1 while running, or after a single-execution command has run. It is an int
        /// so Interlocked can switch it atomically.
        /// </summary>
        private int _executing;

        /// <summary>
        /// Weak subscriptions, so the command does not keep the controls bound to it alive.
        /// </summary>
        private readonly WeakEventManager _weakEventManager = new WeakEventManager();

        private readonly bool _singleExecution;
        private readonly Func<Task> _execute;
        private readonly Func<object, bool> _canExecute;
        private readonly Action<Exception> _onException;

        /// <summary>
        /// Adapts a parameterless predicate to the parameter form. A null predicate stays null,
        /// which means always executable.
        /// </summary>
        public AsyncCommand(Func<Task> execute, Func<bool> canExecute, bool singleExecution = false, Action<Exception> onException = null)
            : this(execute, canExecute == null ? (Func<object,bool>)null : (o) => canExecute(), singleExecution, onException)
        {
        }

        public AsyncCommand(Func<Task> execute, Func<object, bool> canExecute = null, bool singleExecution = false, Action<Exception> onException = null)
        {
            _execute = execute;
            _canExecute = canExecute;
            _onException = onException;
            _singleExecution = singleExecution;
        }

        public bool IsExecuting => _executing != 0;

        public bool CanExecute(object parameter)
        {
            // False while running; otherwise the predicate's answer, or true when there is no
            // predicate.
            return _executing == 0 ? _canExecute?.Invoke(parameter) ?? true : false;
        }

        public async void Execute(object o)
        {
            // Atomic check-and-set: a second tap while the first run is still pending returns here
            // without running.
            if (Interlocked.CompareExchange(ref _executing, 1, 0) != 0)
            {
                return;
            }

            RaiseCanExecuteChanged();
            try
            {
                await _execute();
            }
            catch (Exception e)
            {
                // Exceptions go to the optional handler and to App Center and are never rethrown,
                // because an exception escaping an async void method would crash the app.
                _onException?.Invoke(e);
                Crashes.TrackError(e);
            }
            finally
            {
                // Only reusable commands reset the flag and enable themselves again.
                if (!_singleExecution)
                {
                    _executing = 0;
                    RaiseCanExecuteChanged();
                }
            }
        }

        public event EventHandler CanExecuteChanged
        {
            add => _weakEventManager.AddEventHandler(value, nameof(CanExecuteChanged));
            remove => _weakEventManager.RemoveEventHandler(value, nameof(CanExecuteChanged));
        }

        public void RaiseCanExecuteChanged()
        {
            _weakEventManager.HandleEvent(this, EventArgs.Empty, nameof(CanExecuteChanged));
            // Also refreshes IsExecuting for bindings such as busy indicators.
            RaisePropertyChanged(nameof(IsExecuting));
        }
    }


    public class AsyncCommand<T> : ViewModelBase, ICommand
    {
        private int _executing;

        private readonly WeakEventManager _weakEventManager = new WeakEventManager();

        private readonly bool _singleExecution;
        private readonly Func<T, Task> _execute;
        private readonly Func<T, bool> _canExecute;
        private readonly Action<Exception> _onException;

        public AsyncCommand(Func<T, Task> execute, Func<bool> canExecute, bool singleExecution = false, Action<Exception> onException = null)
            : this(execute, canExecute == null ? (Func<T, bool>)null : (o) => canExecute(), singleExecution, onException)
        {
        }

        public AsyncCommand(Func<T, Task> execute, Func<T, bool> canExecute = null, bool singleExecution = false, Action<Exception> onException = null)
        {
            _execute = execute;
            _canExecute = canExecute;
            _onException = onException;
            _singleExecution = singleExecution;
        }

        public bool IsExecuting => _executing != 0;

        public bool CanExecute(object parameter)
        {
            if (_executing != 0)
            {
                return false;
            }

            // A parameter that is not of type T, including null, is checked as default(T).
            if (parameter is T val)
            {
                return _canExecute?.Invoke(val) ?? true;
            }
            else
            {
                return _canExecute?.Invoke(default) ?? true;
            }
        }

        public async void Execute(object o)
        {
            if (Interlocked.CompareExchange(ref _executing, 1, 0) != 0)
            {
                return;
            }

            RaiseCanExecuteChanged();
            try
            {
                // Same rule as CanExecute: a mismatched or null parameter runs with default(T).
                // For example, a string passed to AsyncCommand<int> runs with 0.
                if (o is T val)
                {
                    await _execute(val);
                }
                else
                {
                    await _execute(default);
                }
            }
            catch (Exception e)
            {
                _onException?.Invoke(e);
                Crashes.TrackError(e);
            }
            finally
            {
                if (!_singleExecution)
                {
                    _executing = 0;
                    RaiseCanExecuteChanged();
                }
            }
        }

        public event EventHandler CanExecuteChanged
        {
            add => _weakEventManager.AddEventHandler(value, nameof(CanExecuteChanged));
            remove => _weakEventManager.RemoveEventHandler(value, nameof(CanExecuteChanged));
        }

        public void RaiseCanExecuteChanged()
        {
            _weakEventManager.HandleEvent(this, EventArgs.Empty, nameof(CanExecuteChanged));
            RaisePropertyChanged(nameof(IsExecuting));
        }
    }

}
