/*
 * Compares floats with an absolute tolerance of 0.00001 rather than exact equality.
 */
using System;

namespace LanriDor.Classes
{
    public static class MathUtils
    {
        private const float Epsilon = 0.00001f;
        public static bool IsWithinEpsilon(float value)
        {
            return Math.Abs(value) <= Epsilon;
        }
        /// <summary>
        /// For example, 1.000004 and 1.0 differ by about 0.000004 and count as equal.
        /// </summary>
        public static bool Equals(float value1, float value2)
        {
            var value = value1 - value2;
            return IsWithinEpsilon(value);
        }
    }
}
