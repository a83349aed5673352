// Replacement of the WeakEvent package's WeakEventSource<T>: an event whose subscribers are held
// weakly, so a subscription does not keep the subscriber alive.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace WeakEvent
{
    public class WeakEventSource<TEventArgs>
    {
        private class Subscriber
        {
            public WeakReference<object> Target;
            public MethodInfo Method;
            public Delegate Static;
        }

        private readonly List<Subscriber> Subscribers = new List<Subscriber>();

        public void Subscribe(EventHandler<TEventArgs> handler)
        {
            if (handler == null)
                return;
            lock (Subscribers)
            {
                Subscribers.Add(handler.Target == null
                    ? new Subscriber { Static = handler }
                    : new Subscriber { Target = new WeakReference<object>(handler.Target), Method = handler.Method });
            }
        }

        public void Unsubscribe(EventHandler<TEventArgs> handler)
        {
            if (handler == null)
                return;
            lock (Subscribers)
            {
                Subscribers.RemoveAll(s => s.Static != null ? s.Static.Equals(handler) : s.Method == handler.Method && s.Target.TryGetTarget(out var t) && ReferenceEquals(t, handler.Target));
            }
        }

        /// <summary>
        /// Calls the live subscribers in order of subscription and forgets the collected ones.
        /// </summary>
        public void Raise(object sender, TEventArgs args)
        {
            var Handlers = new List<EventHandler<TEventArgs>>();
            lock (Subscribers)
            {
                Subscribers.RemoveAll(s => s.Static == null && !s.Target.TryGetTarget(out _));
                foreach (var s in Subscribers)
                {
                    if (s.Static != null)
                        Handlers.Add((EventHandler<TEventArgs>)s.Static);
                    else if (s.Target.TryGetTarget(out var Target))
                        Handlers.Add((EventHandler<TEventArgs>)s.Method.CreateDelegate(typeof(EventHandler<TEventArgs>), Target));
                }
            }
            foreach (var Handler in Handlers)
                Handler(sender, args);
        }
    }
}
