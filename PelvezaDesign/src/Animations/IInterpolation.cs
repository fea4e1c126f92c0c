/*
 * Declares interpolation between two T values at t, with optional leading and trailing sequences.
 */
using System.Collections.Generic;

namespace Vrf.Design.Animations
{
    public interface IInterpolation<T>
    {
        T GetValue(double t, T a, T b, IEnumerable<T> head = null, IEnumerable<T> tail = null);
    }
}
