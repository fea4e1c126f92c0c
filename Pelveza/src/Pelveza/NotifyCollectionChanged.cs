/*
 * Routes a collection's change events to handlers registered per action kind, so a handler can
 * hear only Add or only Remove, for example. A static registry maps each source, by reference, to
 * combined handlers per action. The first subscription on a source hooks one dispatcher to
 * CollectionChanged, and removing its last handler unhooks the dispatcher and drops the entry.
 * Until then the registry keeps the source referenced.
 */
namespace Vrf
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;

    public static class NotifyCollectionChanged
    {
        public static void Subscribe(this INotifyCollectionChanged source, NotifyCollectionChangedEventHandler handler, params NotifyCollectionChangedAction[] actions)
        {
            if (source == null) throw new ArgumentNullException("source");
            if (handler == null) throw new ArgumentNullException("handler");
            // An empty action list also throws ArgumentNullException.
            if (actions == null || actions.Length == 0) throw new ArgumentNullException("actions");

            Dictionary<NotifyCollectionChangedAction, NotifyCollectionChangedEventHandler> sources;
            if (!Sources.TryGetValue(source, out sources))
            {
                sources = new Dictionary<NotifyCollectionChangedAction, NotifyCollectionChangedEventHandler>();
                Sources.Add(source, sources);
                source.CollectionChanged += DispatchCollectionChangedNotification;
            }
            foreach (var action in actions)
            {
                NotifyCollectionChangedEventHandler handlers;
                if (sources.TryGetValue(action, out handlers))
                {
                    // Delegates are immutable, so the combined one has to be written back;
                    // subscribing a handler twice for one action makes it run twice.
                    handlers      += handler;
                    sources[action] = handlers;
                }
                else
                {
                    sources.Add(action, handler);
                }
            }
        }

        public static void Unsubscribe(this INotifyCollectionChanged source, NotifyCollectionChangedEventHandler handler, params NotifyCollectionChangedAction[] actions)
        {
            if (source == null) throw new ArgumentNullException("source");
            if (handler == null) throw new ArgumentNullException("handler");
            if (actions == null || actions.Length == 0) throw new ArgumentNullException("actions");

            Dictionary<NotifyCollectionChangedAction, NotifyCollectionChangedEventHandler> sources;
            if (Sources.TryGetValue(source, out sources))
            {
                foreach (var action in actions)
                {
                    NotifyCollectionChangedEventHandler handlers;
                    if (sources.TryGetValue(action, out handlers))
                    {
                        // Removes the last occurrence of the handler; a handler that was never
                        // added leaves the list unchanged.
                        handlers -= handler;
                        if (handlers != null)
                        {
                            sources[action] = handlers;
                        }
                        else
                        {
                            sources.Remove(action);
                            // The dispatcher is unhooked only when no action on this source has
                            // handlers left.
                            if (sources.Count == 0)
                            {
                                Sources.Remove(source);
                                source.CollectionChanged -= DispatchCollectionChangedNotification;
                            }
                        }
                    }
                }
            }
        }

        private static void DispatchCollectionChangedNotification(object sender, NotifyCollectionChangedEventArgs args)
        {
            var source = (INotifyCollectionChanged)sender;
            Dictionary<NotifyCollectionChangedAction, NotifyCollectionChangedEventHandler> sources;
            // Lookup is by reference, so only events whose sender is the subscribed object reach
            // its handlers; actions with no handlers are ignored.
            if (Sources.TryGetValue(source, out sources))
            {
                var action = args.Action;
                NotifyCollectionChangedEventHandler handlers;
                if (sources.TryGetValue(action, out handlers))
                {
                    handlers(sender, args);
                }
            }
        }

        /// <summary>
        /// InstanceEqualityComparer keeps a collection that overrides Equals or GetHashCode mapped
        /// to its own entry.
        /// </summary>
        private static readonly Dictionary<INotifyCollectionChanged, Dictionary<NotifyCollectionChangedAction, NotifyCollectionChangedEventHandler>> Sources = new Dictionary<INotifyCollectionChanged, Dictionary<NotifyCollectionChangedAction, NotifyCollectionChangedEventHandler>>(new InstanceEqualityComparer<INotifyCollectionChanged>());
    }
}
