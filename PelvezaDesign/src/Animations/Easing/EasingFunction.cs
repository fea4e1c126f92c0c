/*
 * Turns a subclass's ease-in curve from EaseCore into ease-in, a mirrored ease-out, or, for any
 * other mode, a curve that eases in over the first half and out over the second.
 */
using System;

namespace Vrf.Design.Animations.Easing
{
    public abstract class EasingFunction : IEasingFunction
    {
        protected EasingFunction()
        {
        }

        public EasingMode EasingMode { get; set; }

        public Double Ease(Double progress)
        {
            switch (EasingMode)
            {
                case EasingMode.EaseIn:
                    return EaseCore(progress);
                case EasingMode.EaseOut:
                    return 1.0 - EaseCore(1.0 - progress);
                default:
                    // Each half runs EaseCore over a doubled range scaled to half height. With a
                    // quadratic core, progress 0.25 gives 0.5² × 0.5 = 0.125.
                    if (progress < 0.5)
                    {
                        return EaseCore(progress * 2.0) * 0.5;
                    }
                    return (1.0 - EaseCore(((1.0 - progress) * 2.0))) * 0.5 + 0.5;
            }
        }

        protected abstract Double EaseCore(Double progress);
    }
}
