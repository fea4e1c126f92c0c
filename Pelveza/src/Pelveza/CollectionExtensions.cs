using System.Collections.Generic;

namespace Vrf
{
    public static class CollectionExtensions
    {
        /// <summary>
        /// Returns value for key from dictionary. If value for key does not esists, creates new one with default constructor
        /// and adds it to the dictionary.
        /// </summary>
        /// <typeparam name="TKey"> Dictionary key type. </typeparam>
        /// <typeparam name="TValue"> Dictionary value type. </typeparam>
        /// <param name="dictionary"> Dictionary to resolve. </param>
        /// <param name="key"> Dictionary key to resolve. </param>

        public static TValue GetOrAdd<TKey, TValue> (this Dictionary<TKey, TValue> dictionary, TKey key)
            where TValue : new ()
        {
            TValue value;

            // On a miss, the new instance is stored and returned, so later calls get the same
            // object. A null key makes Dictionary throw ArgumentNullException.
            if (!dictionary.TryGetValue(key, out value))
            {
                value = new TValue();

                dictionary.Add(key, value);
            }

            return value;
        }
    }
}
