/*
 * Compares arrays by content rather than by reference, so arrays can serve as keys in hashed
 * collections. Equals and GetHashCode both pass element work to EqualityComparer<T>.Default, so
 * arrays that are equal element by element also hash alike.
 */
namespace Pelveza.Collections
{
    using System.Collections.Generic;

    public sealed class ArrayEqualityComparer<T> : IEqualityComparer<T[]>
    {
        public static ArrayEqualityComparer<T> Default
        {
            get
            {
                return _default ?? (_default = new ArrayEqualityComparer<T>());
            }
        }

        public bool Equals(T[] x, T[] y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (x == null || y == null) return false;
            if (x.Length != y.Length) return false;
            var comparer = EqualityComparer<T>.Default;
            for (int i = 0; i < x.Length; i++)
            {
                if (!comparer.Equals(x[i], y[i]))
                {
                    return false;
                }
            }
            return true;
        }

        public int GetHashCode(T[] obj)
        {
            var comparer = EqualityComparer<T>.Default;
            int hash = 17;
            for (int i = 0; i < obj.Length; i++)
            {
                // Example with ints, which hash to themselves: {1, 2} gives 17*31+1 = 528, then
                // 528*31+2 = 16370. The unchecked keyword lets large products wrap instead of
                // throwing.
                hash = unchecked(hash * 31 + comparer.GetHashCode(obj[i]));
            }
            return hash;
        }

        private static ArrayEqualityComparer<T> _default;
    }
}
