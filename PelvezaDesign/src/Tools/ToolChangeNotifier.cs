/*
 * Keeps one multicast delegate per event key and raises it with the stored owner as sender. Add
 * and Remove update the dictionary under a lock on it. Add returns true when the key had no entry
 * before. Remove returns true when the key has no handlers afterwards. Raise reads the delegate
 * under the lock and invokes it after releasing the lock.
 */
using System;
using System.Collections.Generic;

namespace Vrf.Design.Tools
{
    public sealed class ToolChangeNotifier<TEventKey>
    {
        private readonly object _owner;
        private readonly Dictionary<TEventKey, Delegate> _events;

        public ToolChangeNotifier(object owner, IEqualityComparer<TEventKey> keyComparer = null)
        {
            _owner = owner;
            // A null comparer makes the dictionary use the default equality comparer for the key
            // type.
            _events = new Dictionary<TEventKey, Delegate>(keyComparer);
        }

        public bool Add<TEventArgs>(TEventKey eventKey, EventHandler<TEventArgs> value)
            where TEventArgs : EventArgs
        {
            bool result;

            lock (_events)
            {
                Delegate eventDelegate;

                result = !_events.TryGetValue(eventKey, out eventDelegate);

                // Delegate.Combine throws if the stored delegate's type differs, so each key must
                // always be used with one TEventArgs. Combining null with a null value gives null.
                eventDelegate = Delegate.Combine(eventDelegate, value);

                // A null result is not stored, so the dictionary never holds a null entry.
                if (eventDelegate != null)
                {
                    _events[eventKey] = eventDelegate;
                }
            }
            
            return result;
        }

        public bool Remove<TEventArgs>(TEventKey eventKey, EventHandler<TEventArgs> value)
            where TEventArgs : System.EventArgs
        {
            bool result;
            
            lock (_events)
            {
                Delegate eventDelegate;
                
                if (_events.TryGetValue(eventKey, out eventDelegate))
                {
                    eventDelegate = Delegate.Remove(eventDelegate, value);

                    if (eventDelegate != null)
                    {
                        _events[eventKey] = eventDelegate;
                        result = false;
                    }
                    else
                    {
                        _events.Remove(eventKey);
                        result = true;
                    }
                }
                else
                {
                    // A missing key is treated as already having no handlers.
                    result = true;
                }
            }
            
            return result;
        }

        public void Raise<TEventArgs>(TEventKey eventKey, TEventArgs e) where TEventArgs : System.EventArgs
        {
            Delegate eventDelegate;
            
            lock (_events)
            {
                _events.TryGetValue(eventKey, out eventDelegate);
            }

            // The cast fails if the key holds handlers of a different EventArgs type.
            var changedHandler = (EventHandler<TEventArgs>) eventDelegate;

            if (changedHandler != null)
            {
                changedHandler(_owner, e);
            }
        }
    }
}
