/*
 * Interpolates between a and b with a cubic Hermite curve whose end tangents come from the
 * neighbouring values head and tail, shaped by Tension and Bias. The interface method draws those
 * neighbours from the head and tail sequences, using a and b as defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelveza.Collections;

namespace Vrf.Design.Animations.Interpolation
{
    public sealed class DoubleHermite : IInterpolation<Double>
    {
        public Double Tension { get; set; }

        public Double Bias { get; set; }

        Double IInterpolation<Double>.GetValue(Double t, Double a, Double b, IEnumerable<Double> head, IEnumerable<Double> tail)
        {
            var aHead = head.LastOrDefault(a);
            var bTail = tail.FirstOrDefault(b);
            return GetValue(aHead, a, b, bTail, t, Tension, Bias);
        }

        public static Double GetValue(Double head, Double a, Double b, Double tail, Double t, Double tension, Double bias)
        {
            var t2 = t * t;
            var t3 = t2 * t;

            // The tangent at a mixes the incoming and outgoing differences: positive bias weights
            // the head side, and tension 1 flattens it to zero. With tension 0 and bias 0, ma = (b
            // − head) / 2.
            var ma = (a - head) * (1.0 + bias) * (1.0 - tension) / 2.0;
            ma += (b - a) * (1.0 - bias) * (1.0 - tension) / 2.0;

            var mb = (b - a) * (1.0 + bias) * (1.0 - tension) / 2.0;
            mb += (tail - b) * (1.0 - bias) * (1.0 - tension) / 2.0;

            // Hermite basis: at t = 0 only result1 is 1, and at t = 1 only result4 is 1, so the
            // curve passes exactly through a and b.
            var result1 = 2.0 * t3 - 3.0 * t2 + 1.0;
            var result2 = t3 - 2.0 * t2 + t;
            var result3 = t3 - t2;
            var result4 = -2.0 * t3 + 3.0 * t2;

            return result1 * a + result2 * ma + result3 * mb + result4 * b;
        }
    }
}
