/*
 * Routes PropertyChanged events to handlers registered per property name. A static registry maps
 * each source, by reference, to combined handlers per property name, with names compared
 * ordinally. The first subscription hooks one dispatcher to the source's event, and removing the
 * last handler unhooks it and drops the entry. Subscribe returns an IDisposable whose Dispose
 * calls Unsubscribe with the same source, name and handler.
 */
namespace Vrf
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    public static class NotifyPropertyChanged
    {
        public static IDisposable Subscribe(this INotifyPropertyChanged source, string propertyName, PropertyChangedEventHandler handler)
        {
            Dictionary<string, PropertyChangedEventHandler> sources;
            if (!Sources.TryGetValue(source, out sources))
            {
                sources = new Dictionary<string, PropertyChangedEventHandler>(StringComparer.Ordinal);
                Sources.Add(source, sources);
                source.PropertyChanged += DispatchPropertyChangedNotification;
            }
            PropertyChangedEventHandler handlers;
            if (sources.TryGetValue(propertyName, out handlers))
            {
                // The result is written back because combining delegates yields a new one; a
                // handler subscribed twice for one name runs twice.
                handlers += handler;
                sources[propertyName] = handlers;
            }
            else
            {
                sources.Add(propertyName, handler);
            }

            // Lifetime runs the unsubscribe on the first Dispose only, so disposing again does
            // nothing.
            return
            new Lifetime<Subscription>(subscription =>
            {
                subscription.Source.Unsubscribe(subscription.PropertyName, subscription.Handler);
            }, new Subscription
            {
                Source       = source,
                PropertyName = propertyName,
                Handler      = handler
            });
        }

        public static void Unsubscribe(this INotifyPropertyChanged source, string propertyName, PropertyChangedEventHandler handler)
        {
            Dictionary<string, PropertyChangedEventHandler> sources;
            PropertyChangedEventHandler handlers;
            if (Sources.TryGetValue(source, out sources) && sources.TryGetValue(propertyName, out handlers))
            {
                // Removes one occurrence of the handler; an unknown source, name or handler
                // changes nothing.
                handlers -= handler;
                if (handlers != null)
                {
                    sources[propertyName] = handlers;
                }
                else
                {
                    sources.Remove(propertyName);
                    // The dispatcher stays attached while any property name on this source still
                    // has handlers.
                    if (sources.Count == 0)
                    {
                        Sources.Remove(source);
                        source.PropertyChanged -= DispatchPropertyChangedNotification;
                    }
                }
            }
        }

        private static void DispatchPropertyChangedNotification(object sender, PropertyChangedEventArgs args)
        {
            var source = (INotifyPropertyChanged)sender;
            Dictionary<string, PropertyChangedEventHandler> sources;
            if (Sources.TryGetValue(source, out sources))
            {
                var propertyName = args.PropertyName;
                PropertyChangedEventHandler handlers;
                // For the all-properties case below, the handlers are copied to a list first, so a
                // handler that subscribes or unsubscribes during the call does not disturb the
                // enumeration.
                if (string.IsNullOrEmpty(propertyName))
                {
                    // A null or empty name means every property changed, so every handler runs.
                    foreach (var all in new List<PropertyChangedEventHandler>(sources.Values))
                    {
                        all(sender, args);
                    }
                }
                else if (sources.TryGetValue(propertyName, out handlers))
                {
                    handlers(sender, args);
                }
            }
        }

        /// <summary>
        /// Holds what Dispose needs to undo one Subscribe call.
        /// </summary>
        private sealed class Subscription
        {
            public INotifyPropertyChanged    Source       { get; set; }
            public string                    PropertyName { get; set; }
            public PropertyChangedEventHandler Handler      { get; set; }
        }

        /// <summary>
        /// Keys compare by identity through InstanceEqualityComparer, and each source stays
        /// referenced here until its last handler is removed.
        /// </summary>
        private static readonly Dictionary<INotifyPropertyChanged, Dictionary<string, PropertyChangedEventHandler>> Sources = new Dictionary<INotifyPropertyChanged, Dictionary<string, PropertyChangedEventHandler>>(new InstanceEqualityComparer<INotifyPropertyChanged>());
    }
}
