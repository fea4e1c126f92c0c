/*
 * Compares by object identity and ignores any Equals or GetHashCode overrides, so instances with
 * value equality still act as distinct dictionary keys.
 */
namespace Vrf
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public sealed class InstanceEqualityComparer<T> : IEqualityComparer<T> where T : class
    {
        public bool Equals(T obj1, T obj2)
        {
            return ReferenceEquals(obj1, obj2);
        }

        public int GetHashCode(T obj)
        {
            return RuntimeHelpers.GetHashCode(obj);
        }
    }
}
