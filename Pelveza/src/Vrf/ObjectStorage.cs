using System;
using System.Collections.Generic;

namespace Vrf
{
    /// <summary>
    /// Sharing objects by key. Based on reference counting. Reference count increases when we get the value by key.
    /// Reference count decreases when we release the value by key.
    /// </summary>
    /// <typeparam name="TKey">
    /// Storage key.
    /// </typeparam>
    /// <typeparam name="TValue">
    /// Storage value.
    /// </typeparam>
    public sealed class ObjectStorage<TKey, TValue> : IObjectStorage<TKey, TValue> where TKey : class
    {
        #region Private Fields
        /// <summary>
        /// Keys are matched with the comparer given to the constructor, so that comparer decides
        /// which callers share one value.
        /// </summary>
        private readonly Dictionary<TKey, ValueContext> _objects;
        private readonly bool _disposeOnRemove;
        private readonly Func<TKey, TValue> _objectProvider;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ObjectStorage&lt;TKey, TValue&gt;"/> class.
        /// </summary>
        /// <param name="objectProvider">
        /// Object provider.
        /// </param>
        /// <param name="disposeOnRemove">
        /// The dispose on remove.
        /// </param>
        public ObjectStorage(Func<TKey, TValue> objectProvider, bool disposeOnRemove = true) : this(objectProvider, new InstanceEqualityComparer<TKey>(), disposeOnRemove)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ObjectStorage&lt;TKey, TValue&gt;"/> class.
        /// </summary>
        /// <param name="objectProvider">
        /// Object provider.
        /// </param>
        /// <param name="instanceEqualityComparer">
        /// Instance equality comparer.
        /// </param>
        /// <param name="disposeOnRemove">
        /// The dispose On Remove.
        /// </param>
        public ObjectStorage(Func<TKey, TValue> objectProvider, IEqualityComparer<TKey> instanceEqualityComparer, bool disposeOnRemove = true)
        {
            if (objectProvider == null)
            {
                throw new ArgumentNullException("objectProvider");
            }

            if (instanceEqualityComparer == null)
            {
                throw new ArgumentNullException("instanceEqualityComparer");
            }

            _objectProvider = objectProvider;
            _disposeOnRemove = disposeOnRemove;
            _objects = new Dictionary<TKey, ValueContext>(instanceEqualityComparer);
        }

        #region Public methods

        /// <summary>
        /// Gets object by key.
        /// </summary>
        /// <param name="key">
        /// The key.
        /// </param>
        /// <returns>
        /// The object by key.
        /// </returns>
        public TValue Get(TKey key)
        {
            ValueContext context;
            if (!_objects.TryGetValue(key, out context))
            {
                // The provider runs only when the key has no live entry. If it throws, nothing is
                // added and no count changes.
                var newValue = _objectProvider(key);
                context = new ValueContext(newValue);

                _objects.Add(key, context);
            }

            // Every Get adds one reference and must be paired with one Release, including the Get
            // that created the entry.
            context.Count++;

            return context.Value;
        }

        /// <summary>
        /// Releases value by key.
        /// </summary>
        /// <param name="key">
        /// The key.
        /// </param>
        public void Release(TKey key)
        {
            // A key that was never got, or whose count already reached zero, is not in the
            // dictionary, so the indexer throws KeyNotFoundException here.
            ValueContext context = _objects[key];
            if (context.Count <= 0)
            {
                throw new InvalidOperationException("Object is already released");
            }

            context.Count--;
            // Example: Get, Get, Release, Release calls the provider once and disposes once, on
            // the second Release. A later Get creates a fresh value.
            if (context.Count == 0)
            {
                if (_disposeOnRemove)
                {
                    IDisposable disposable = context.Value as IDisposable;
                    // Values that are not IDisposable are only removed.
                    disposable?.Dispose();
                }

                _objects.Remove(key);
            }
        }
        #endregion

        #region Private Classes
        /// <summary>
        /// Pairs a shared value with the number of Get calls not yet released.
        /// </summary>
        private class ValueContext
        {
            public ValueContext(TValue value)
            {
                this.Value = value;
                this.Count = 0;
            }

            public TValue Value { get; private set; }

            public int Count { get; internal set; }
        }
        #endregion
    }
}
