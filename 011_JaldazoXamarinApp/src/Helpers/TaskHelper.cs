using System;
using System.ComponentModel;
using System.Threading;

namespace Jaldazo.XamarinApp.Helpers
{
    public static class TaskHelper
    {
        /// <summary>
        /// Runs nextEvent as soon as condition holds: at once if it already does, otherwise on the
        /// first property change of source after which it does. With runOnce the watch ends after
        /// the first run. With useContext the action is posted to the synchronization context of
        /// the caller, otherwise it runs on the thread that raised the change.
        /// </summary>
        public static void WhenTrue(INotifyPropertyChanged source, Func<bool> condition, Action nextEvent, bool runOnce = false, bool useContext = true)
        {
            SynchronizationContext context = useContext ? SynchronizationContext.Current : null;

            void Run()
            {
                if (context != null)
                    context.Post(_ => nextEvent(), null);
                else
                    nextEvent();
            }

            if (condition())
            {
                Run();
                if (runOnce)
                    return;
            }

            PropertyChangedEventHandler handler = null;
            handler = (sender, e) =>
            {
                if (!condition())
                    return;
                if (runOnce)
                    source.PropertyChanged -= handler;
                Run();
            };
            source.PropertyChanged += handler;
        }
    }
}
