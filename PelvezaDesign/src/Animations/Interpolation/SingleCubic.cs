/*
 * Adapts DoubleCubic to Single values: neighbours from head and tail are passed along, the math
 * runs in Double, and the result is narrowed back to Single, which can lose precision.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelveza.Collections;

namespace Vrf.Design.Animations.Interpolation
{
    public sealed class SingleCubic : IInterpolation<Single>
    {
        Single IInterpolation<Single>.GetValue(Double t, Single a, Single b, IEnumerable<Single> head, IEnumerable<Single> tail)
        {
            var aHead = head.LastOrDefault(a);
            var bTail = tail.FirstOrDefault(b);
            return GetValue(aHead, a, b, bTail, t);
        }
        
        public static Single GetValue(Single head, Single a, Single b, Single tail, Double t)
        {
            var result = DoubleCubic.GetValue(head, a, b, tail, t);
            return (Single)result;
        }
    }
}
