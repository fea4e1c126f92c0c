/*
 * Concrete ease-in curves plugged into EasingFunction through EaseCore. They range from fixed
 * polynomials and a sine curve to back, elastic, exponential and power curves with settings, plus
 * a caller-supplied delegate. Apart from DelegateEase, each returns 0 at progress 0 and 1 at
 * progress 1 with its default settings. The curves with settings read their properties on every
 * call, so changes take effect on the next frame.
 */
using System;
using System.Linq;

namespace Vrf.Design.Animations.Easing
{
    public sealed class BackEase : EasingFunction
    {
        public BackEase()
        {
            Amplitude = 1.0;
        }

        public Double Amplitude { get; set; }

        protected override Double EaseCore(Double progress)
        {
            // Negative amplitudes count as 0, which leaves a plain cubic. With the default 1,
            // progress 0.5 gives 0.125 − 0.5 = −0.375, the dip below zero before the rise.
            var amplitude = Math.Max(0.0, Amplitude);
            return Math.Pow(progress, 3.0) - progress * amplitude * Math.Sin(Math.PI * progress);
        }
    }

    public sealed class CubicEase : EasingFunction
    {
        protected override Double EaseCore(Double progress)
        {
            return progress * progress * progress;
        }
    }

    public sealed class DelegateEase : EasingFunction
    {
        private readonly Func<Double, Double> _ease;

        public DelegateEase(Func<Double, Double> ease)
        {
            if (ease == null) { throw new ArgumentNullException("ease"); }

            _ease = ease;
        }

        protected override Double EaseCore(Double progress)
        {
            return _ease(progress);
        }
    }

    public sealed class ElasticEase : EasingFunction
    {
        public ElasticEase()
        {
            Oscillations = 3;
            Springiness = 3.0;
        }

        public Int32 Oscillations { get; set; }

        public Double Springiness { get; set; }

        protected override Double EaseCore(Double progress)
        {
            // Negative settings clamp to 0. The exponential envelope is skipped when
            // MathUtils.IsWithinEpsilon reports springiness near zero, avoiding a divide by exp(0)
            // − 1 = 0. The π/2 phase makes progress 1 with whole-number oscillations give sin(2π·n
            // + π/2) = 1.
            var oscillations = Math.Max(0.0, Oscillations);
            var springiness = Math.Max(0.0, Springiness);
            var value = progress;
            if (!MathUtils.IsWithinEpsilon(springiness))
            {
                value = (Math.Exp(springiness * progress) - 1.0) / (Math.Exp(springiness) - 1.0);
            }
            return value * Math.Sin((2.0 * Math.PI * oscillations + 0.5 * Math.PI) * progress);
        }
    }

    public sealed class ExponentialEase : EasingFunction
    {
        public ExponentialEase()
        {
            Exponent = 2.0;
        }

        public Double Exponent { get; set; }

        protected override Double EaseCore(Double progress)
        {
            var exponent = Exponent;
            // The exponent is not clamped; near zero the curve falls back to linear to avoid 0/0.
            // With the default 2, progress 0.5 gives (e − 1)/(e² − 1) ≈ 0.269.
            if (!MathUtils.IsWithinEpsilon(exponent))
            {
                return (Math.Exp(exponent * progress) - 1.0) / (Math.Exp(exponent) - 1.0);
            }
            return progress;
        }
    }

    public sealed class PowerEase : EasingFunction
    {
        public PowerEase()
        {
            Power = 2.0;
        }

        public Double Power { get; set; }

        protected override Double EaseCore(Double progress)
        {
            // Negative powers clamp to 0, and Math.Pow(progress, 0) is 1 for every progress,
            // including 0.
            var power = Math.Max(0.0, Power);
            return Math.Pow(progress, power);
        }
    }

    public sealed class QuadraticEase : EasingFunction
    {
        protected override Double EaseCore(Double progress)
        {
            return progress * progress;
        }
    }

    public sealed class QuarticEase : EasingFunction
    {
        protected override Double EaseCore(Double progress)
        {
            return progress * progress * progress * progress;
        }
    }

    public sealed class SineEase : EasingFunction
    {
        protected override Double EaseCore(Double progress)
        {
            // A quarter sine wave shifted to start flat: progress 0.5 gives 1 − sin(π/4) ≈ 0.293.
            return 1.0 - Math.Sin(Math.PI / 2.0 * (1.0 - progress));
        }
    }
}
