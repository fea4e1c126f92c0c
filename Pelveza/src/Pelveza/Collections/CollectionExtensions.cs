/*
 * Small helpers for sequences and dictionaries. FirstOrDefault and LastOrDefault return a fallback
 * chosen by the caller when the input is null or empty. They index directly when the sequence is
 * an IList<T> and otherwise walk an enumerator, which they dispose. ForEach runs actions per
 * element, with one overload handling the first element apart, and GetOrAdd returns a stored
 * dictionary value or stores a new one.
 */
namespace Pelveza.Collections
{
    using System;
    using System.Collections.Generic;

    public static class CollectionExtensions
    {
        public static T FirstOrDefault<T>(this IEnumerable<T> collection, T defaultValue)
        {
            if (collection == null) return defaultValue;
            var list = collection as IList<T>;
            if (list != null)
            {
                if (list.Count > 0)
                    return list[0];
            }
            else
            {
                using (var enumerator = collection.GetEnumerator())
                {
                    if (enumerator.MoveNext())
                        return enumerator.Current;
                }
            }
            return defaultValue;
        }

        public static T LastOrDefault<T>(this IEnumerable<T> collection, T defaultValue)
        {
            if (collection == null) return defaultValue;
            var list = collection as IList<T>;
            if (list != null)
            {
                int n = list.Count;
                if (n > 0)
                    return list[n - 1];
            }
            else
            {
                using (var enumerator = collection.GetEnumerator())
                {
                    if (enumerator.MoveNext())
                    {
                        T item;
                        // Only the latest element is kept, so a non-list sequence costs one full
                        // pass; for a, b, c the item ends as c.
                        do
                        {
                            item = enumerator.Current;
                        }
                        while (enumerator.MoveNext());
                        return item;
                    }
                }
            }
            return defaultValue;
        }

        public static void ForEach<T>(this IEnumerable<T> collection, Action<T> action)
        {
            using (var enumerator = collection.GetEnumerator())
            {
                while (enumerator.MoveNext())
                    action(enumerator.Current);
            }
        }

        public static void ForEach<T>(this IEnumerable<T> collection, Action<T> firstAction, Action<T> nextAction)
        {
            using (var enumerator = collection.GetEnumerator())
            {
                // An empty sequence runs neither action; otherwise firstAction runs once and
                // nextAction runs on every later element, for example to put separators between
                // items.
                if (enumerator.MoveNext())
                {
                    firstAction(enumerator.Current);
                    while (enumerator.MoveNext())
                        nextAction(enumerator.Current);
                }
            }
        }

        /// <summary>
        /// A missing key gets new TValue() stored under it, so later calls return that stored
        /// value.
        /// </summary>
        public static TValue GetOrAdd<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key) where TValue : new()
        {
            TValue value;
            if (!dictionary.TryGetValue(key, out value))
            {
                value = new TValue();
                dictionary.Add(key, value);
            }
            return value;
        }
    }
}
