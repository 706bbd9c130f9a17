using System;
using System.Collections.Generic;
using System.Reflection;

namespace Jaldazo.XamarinApp.Core
{
    /// <summary>
    /// Keeps event handlers by event name without keeping their targets alive: a handler whose
    /// target was collected is dropped when the event is next raised. Static handlers are kept.
    /// </summary>
    public class SxWeakEventManager
    {
        private sealed class Subscription
        {
            public WeakReference Target;
            public MethodInfo Method;
        }

        private readonly Dictionary<string, List<Subscription>> _subscriptions = new Dictionary<string, List<Subscription>>();

        public void AddEventHandler(Delegate handler, string eventName)
        {
            if (handler == null)
                return;
            lock (_subscriptions)
            {
                if (!_subscriptions.TryGetValue(eventName, out var list))
                    _subscriptions[eventName] = list = new List<Subscription>();
                list.Add(new Subscription { Target = handler.Target == null ? null : new WeakReference(handler.Target), Method = handler.GetMethodInfo() });
            }
        }

        public void RemoveEventHandler(Delegate handler, string eventName)
        {
            if (handler == null)
                return;
            lock (_subscriptions)
            {
                if (!_subscriptions.TryGetValue(eventName, out var list))
                    return;
                var method = handler.GetMethodInfo();
                int index = list.FindIndex(s => s.Method == method && (s.Target == null ? handler.Target == null : ReferenceEquals(s.Target.Target, handler.Target)));
                if (index >= 0)
                    list.RemoveAt(index);
            }
        }

        public void HandleEvent(object sender, object args, string eventName)
        {
            var calls = new List<Tuple<object, MethodInfo>>();
            lock (_subscriptions)
            {
                if (!_subscriptions.TryGetValue(eventName, out var list))
                    return;
                list.RemoveAll(s => s.Target != null && !s.Target.IsAlive);
                foreach (var s in list)
                    calls.Add(Tuple.Create(s.Target?.Target, s.Method));
            }
            foreach (var call in calls)
            {
                if (call.Item1 == null && !call.Item2.IsStatic)
                    continue;
                call.Item2.Invoke(call.Item1, new[] { sender, args });
            }
        }
    }
}
