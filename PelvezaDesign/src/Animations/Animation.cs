/*
 * Advances a progress value between 0 and 1 from wall-clock time and feeds the eased value to a
 * subclass's UpdateCore. Run starts a Stopwatch and registers the instance with
 * TimeManager.Current. Each Update adds the time since the previous call as a share of Duration
 * and clamps at the ends. At an end it reverses, repeats or completes, depending on AutoRevers and
 * AutoRepeat. Stop unregisters the instance and raises Completed; Update calls Stop itself when no
 * continuation applies.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Vrf.Design.Animations
{
    public abstract class Animation
    {
        /// <summary>
        /// Forward raises progress, Backward lowers it, and Completed turns Update into a no-op.
        /// </summary>
        private enum AnimationState : byte
        {
            Forward = 0,
            Backward,
            Completed
        }

        /// <summary>
        /// Backing delegate for Completed, swapped atomically by the accessors.
        /// </summary>
        private EventHandler<EventArgs> _completed;

        private AnimationState _state;
        private Double _progress;
        private Stopwatch _stopwatch;
        private readonly TimeSpan _duration;

        protected Animation(TimeSpan duration)
        {
            _duration = duration;
            _state = AnimationState.Forward;
        }

        public TimeSpan Duration { get { return _duration; } }

        public Boolean AutoRevers { get; set; }

        public Boolean AutoRepeat { get; set; }

        public IEasingFunction EasingFunction { get; set; }

        public event EventHandler<EventArgs> Completed
        {
            add
            {
                // Lock-free add: combine with the current list and publish with CompareExchange;
                // if another thread changed _completed in between, retry from the value it left.
                EventHandler<EventArgs> handler, nextHandler = _completed;
                do
                {
                    handler = nextHandler;
                    var combinedHandler = (EventHandler<EventArgs>)Delegate.Combine(handler, value);
                    nextHandler = Interlocked.CompareExchange(ref _completed, combinedHandler, handler);
                } while (!ReferenceEquals(nextHandler, handler));
            }
            remove
            {
                // Mirror of add, using Delegate.Remove.
                EventHandler<EventArgs> handler, nextHandler = _completed;
                do
                {
                    handler = nextHandler;
                    var combinedHandler = (EventHandler<EventArgs>)Delegate.Remove(handler, value);
                    nextHandler = Interlocked.CompareExchange(ref _completed, combinedHandler, handler);
                } while (!ReferenceEquals(nextHandler, handler));
            }
        }

        public void Run()
        {
            // Created only on the first Run; later calls keep the existing stopwatch.
            if (_stopwatch == null)
            {
                _stopwatch = Stopwatch.StartNew();
            }

            TimeManager.Current.Register(this);
        }

        /// <summary>
        /// Call only after Run, which creates _stopwatch. Completed is raised on every call,
        /// including a stop before either end is reached.
        /// </summary>
        public void Stop()
        {
            _stopwatch.Stop();
            TimeManager.Current.Unregister(this);
            OnCompleted();
        }

        internal void Update()
        {
            // Reading the elapsed time, then resetting and restarting, makes each call measure
            // only the time since the previous Update, or since Run for the first.
            var elapsed = _stopwatch.Elapsed;
            _stopwatch.Reset();
            _stopwatch.Start();

            var endReached = false;
            switch (_state)
            {
                case AnimationState.Forward:
                    // The step is the elapsed share of Duration. With Duration 500 ms, a 100 ms
                    // gap adds 0.2; from 0.9 that gives 1.1, which is clamped to 1.0 and ends the
                    // pass. Only overshoot counts, so landing exactly on 1.0 ends the pass on the
                    // next update.
                    _progress += elapsed.TotalMilliseconds / Duration.TotalMilliseconds;
                    if (_progress > 1.0)
                    {
                        _progress = 1.0;
                        endReached = true;
                    }
                    break;
                case AnimationState.Backward:
                    // Mirror of the forward case: undershooting 0 clamps to 0 and ends the
                    // backward pass.
                    _progress -= elapsed.TotalMilliseconds / Duration.TotalMilliseconds;
                    if (_progress < 0.0)
                    {
                        _progress = 0.0;
                        endReached = true;
                    }
                    break;
                case AnimationState.Completed:
                    return;
            }

            // UpdateCore receives the clamped end value before the state changes, so the last
            // frame of a pass is exactly 0 or 1 before easing.
            var value = EaseProgress(_progress);
            UpdateCore(value);

            if (endReached)
            {
                switch (_state)
                {
                    case AnimationState.Forward:
                        // After a forward pass, AutoRevers takes precedence over AutoRepeat; after
                        // a backward pass, only AutoRepeat continues, turning forward again. With
                        // both set, it runs forward, back, forward and so on without end. With
                        // only AutoRepeat, it jumps from 1 back to 0.
                        if (AutoRevers)
                        {
                            _state = AnimationState.Backward;
                            return;
                        }
                        if (AutoRepeat)
                        {
                            _progress = 0.0;
                            return;
                        }
                        break;
                    case AnimationState.Backward:
                        if (AutoRepeat)
                        {
                            _state = AnimationState.Forward;
                            return;
                        }
                        break;
                }
                // Setting Completed before Stop makes any further Update return immediately.
                _state = AnimationState.Completed;
                Stop();
            }
        }

        protected abstract void UpdateCore(Double progress);

        /// <summary>
        /// A null EasingFunction leaves progress linear.
        /// </summary>
        private Double EaseProgress(Double progress)
        {
            var function = EasingFunction;
            return function == null ? progress : function.Ease(progress);
        }

        private void OnCompleted()
        {
            // Copied to a local so a concurrent remove cannot null it between the check and the
            // call.
            var handler = _completed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
