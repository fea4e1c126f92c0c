/*
 * Maps animation progress to a value of T through a required interpolation; FromToTransition fixes
 * the two end values the interpolation runs between.
 */
using System;
using System.Linq;

namespace Vrf.Design.Animations
{
    public abstract class Transition<T>
    {
        private readonly IInterpolation<T> _interpolation;

        protected Transition(IInterpolation<T> interpolation)
        {
            if (interpolation == null) { throw new ArgumentNullException("interpolation"); }

            _interpolation = interpolation;
        }

        public IInterpolation<T> Interpolation { get { return _interpolation; } }

        public abstract T GetValue(Double progress);
    }

    public sealed class FromToTransition<T> : Transition<T>
    {
        private readonly T _from;
        private readonly T _to;

        public FromToTransition(T from, T to, IInterpolation<T> interpolation)
            : base(interpolation)
        {
            _from = from;
            _to = to;
        }

        public T From { get { return _from; } }

        public T To { get { return _to; } }

        public override T GetValue(Double progress)
        {
            // Only the two end values are supplied: head and tail are null, and progress goes in
            // unchanged as t, so any easing has to be applied before this call.
            return Interpolation.GetValue(progress, From, To, null, null);
        }
    }
}
