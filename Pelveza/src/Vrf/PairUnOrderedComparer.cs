/*
 * Treats two pairs as equal when they hold the same two items in either order, so (a, b) equals
 * (b, a). Items are compared with the default equality comparer for T, and the hash is built to
 * match that rule.
 */
using System.Collections.Generic;

namespace Vrf
{
    /// <summary>
    /// Compares two pairs regardless the order of items.
    /// </summary>
    internal sealed class PairUnOrderedComparer<T> : IEqualityComparer<Pair<T>>
    {
        #region Private Fields
        private static PairUnOrderedComparer<T> _default;
        #endregion

        #region Public Properties
        public static PairUnOrderedComparer<T> Default
        {
            get
            {
                // The instance is created on first access and the same one is returned afterwards.
                return _default ?? (_default = new PairUnOrderedComparer<T>());
            }
        }
        #endregion
        #region Public methods
        public bool Equals(Pair<T> x, Pair<T> y)
        {
            IEqualityComparer<T> comparer = EqualityComparer<T>.Default;
            return comparer.Equals(x.First, y.First) && comparer.Equals(x.Second, y.Second)
                   || comparer.Equals(x.First, y.Second) && comparer.Equals(x.Second, y.First);
        }

        public int GetHashCode(Pair<T> obj)
        {
            var firstHash = obj.First != null ? obj.First.GetHashCode() : 1;
            var secondHash = obj.Second != null ? obj.Second.GetHashCode() : 1;
            // Multiplication is commutative, so swapped pairs get the same hash; a null item
            // counts as 1, so (null, x) hashes like x alone.
            return firstHash * secondHash;
        }
        #endregion
    }
}
