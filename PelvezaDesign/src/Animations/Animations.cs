/*
 * Animation.Update hands eased progress to UpdateCore, where each value animation turns it into
 * typed values through its transitions and passes them to ApplyValue. The two-value forms follow
 * the same path, but compute both values from one progress figure before a single ApplyValue call.
 * The delegate subclasses end that path by calling the supplied action, so a caller can animate
 * any setter without writing a subclass.
 */
using System;

namespace Vrf.Design.Animations
{
    /// <summary>
    /// Maps eased progress through a transition and passes the result to ApplyValue.
    /// </summary>
    public abstract class ValueAnimation<T> : Animation
    {
        private readonly Transition<T> _transition;

        protected ValueAnimation(Transition<T> transition, TimeSpan duration)
            : base(duration)
        {
            // The transition is checked here because UpdateCore calls it on every tick without a
            // null test.
            if (transition == null) { throw new ArgumentNullException("transition"); }

            _transition = transition;
        }

        public Transition<T> Transition { get { return _transition; } }

        protected override void UpdateCore(Double progress)
        {
            // Progress arrives already eased, and a FromToTransition passes it straight to its
            // interpolation. For example, a quadratic EaseIn at progress 0.5 gives 0.25, so a
            // linear interpolation yields a value a quarter of the way from From to To.
            var value = Transition.GetValue(progress);
            ApplyValue(value);
        }

        protected abstract void ApplyValue(T value);
    }

    /// <summary>
    /// Sends each animated value to a delegate, such as a property setter.
    /// </summary>
    public sealed class DelegateAnimation<T> : ValueAnimation<T>
    {
        private readonly Action<T> _target;

        public DelegateAnimation(Action<T> target, Transition<T> transition, TimeSpan duration)
            : base(transition, duration)
        {
            if (target == null) { throw new ArgumentNullException("target"); }

            _target = target;
        }

        protected override void ApplyValue(T value)
        {
            _target(value);
        }
    }

    /// <summary>
    /// Drives two transitions with the same eased progress, so both values stay in step.
    /// </summary>
    public abstract class ValueAnimation<T1, T2> : Animation
    {
        private readonly Transition<T1> _transition1;
        private readonly Transition<T2> _transition2;

        protected ValueAnimation(Transition<T1> transition1, Transition<T2> transition2, TimeSpan duration)
            : base(duration)
        {
            if (transition1 == null) { throw new ArgumentNullException("transition1"); }
            if (transition2 == null) { throw new ArgumentNullException("transition2"); }

            _transition1 = transition1;
            _transition2 = transition2;
        }

        public Transition<T1> Transition1 { get { return _transition1; } }

        public Transition<T2> Transition2 { get { return _transition2; } }

        protected override void UpdateCore(Double progress)
        {
            var value1 = Transition1.GetValue(progress);
            // Both values are read before ApplyValue, so the target gets a matched pair from the
            // same tick.
            var value2 = Transition2.GetValue(progress);
            ApplyValue(value1, value2);
        }

        protected abstract void ApplyValue(T1 value1, T2 value2);
    }

    public sealed class DelegateAnimation<T1, T2> : ValueAnimation<T1, T2>
    {
        private readonly Action<T1, T2> _target;

        public DelegateAnimation(Action<T1, T2> target, Transition<T1> transition1, Transition<T2> transition2, TimeSpan duration)
            : base(transition1, transition2, duration)
        {
            if (target == null) { throw new ArgumentNullException("target"); }

            _target = target;
        }

        protected override void ApplyValue(T1 value1, T2 value2)
        {
            // Runs on every tick, including the last one at progress 1 or 0, before Completed
            // fires.
            _target(value1, value2);
        }
    }
}
