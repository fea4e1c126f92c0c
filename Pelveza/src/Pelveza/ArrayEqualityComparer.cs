/*
 * Compares arrays by content. The same reference or two nulls count as equal; otherwise the
 * lengths and each pair of elements must match under the element type's default comparer. Hash
 * codes combine the element hashes in order, so arrays that are equal here always hash alike.
 */
using System;
using System.Collections.Generic;

namespace Pelveza.Collections
{
    /// <summary>
    /// Provides equality comparer methods for arrays.
    /// </summary>
    /// <typeparam name="T"> Type of array element. </typeparam>

    public sealed class ArrayEqualityComparer<T> : IEqualityComparer<T[]>
    {
        
        private static ArrayEqualityComparer<T> _default;

        public static ArrayEqualityComparer<T> Default
        {
            // Created on first access and then reused.
            get { return _default ?? (_default = new ArrayEqualityComparer<T>()); }
        }

        public bool Equals (T[] x, T[] y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            if (x == null || y == null)
            {
                return false;
            }

            // Differing lengths settle the result before any element is compared.
            if (x.Length != y.Length)
            {
                return false;
            }

            EqualityComparer<T> comparer = EqualityComparer<T>.Default;

            for (int i = 0; i < x.Length; ++i)
            {
                if (!comparer.Equals(x[i], y[i]))
                {
                    return false;
                }
            }

            return true;
        }

        public int GetHashCode (T[] obj)
        {
            if (obj == null)
            {
                // A null array hashes to 0.
                return 0;
            }

            EqualityComparer<T> comparer = EqualityComparer<T>.Default;

            int hash = 17;

            foreach (T item in obj)
            {
                // Wraps on overflow instead of throwing. Example for ints 1 and 2: 17*31+1 = 528,
                // then 528*31+2 = 16370.
                hash = unchecked(hash * 31 + comparer.GetHashCode(item));
            }

            return hash;
        }
    }
}
