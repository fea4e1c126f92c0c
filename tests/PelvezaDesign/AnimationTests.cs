/*
 * Tests the animation helpers: a DelegateAnimation that drives two values together, the easing
 * modes of QuadraticEase, and a key-value transition. The first test installs QueueContext as the
 * current SynchronizationContext, so callbacks the animation posts are queued and run one by one
 * on the test thread. It restores the previous context when it finishes.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using Vrf;
using Vrf.Design.Animations;
using Vrf.Design.Animations.Easing;
using Vrf.Design.Animations.Interpolation;
using Xunit;

namespace Tests.PelvezaDesign
{
    public class AnimationTests
    {
        /// <summary>
        /// Queues posted callbacks for the test thread to run, as a window's message loop does.
        /// </summary>
        private sealed class QueueContext : SynchronizationContext
        {
            public readonly BlockingCollection<Action> Queue = new BlockingCollection<Action>();

            /// <summary>
            /// Post only enqueues; nothing runs until the test loop takes the callback out of
            /// Queue.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state) => Queue.Add(() => d(state));
        }

        [Fact]
        public void OriginZoomAnimationEndsOnTheTarget()
        {
            var previous = SynchronizationContext.Current;
            var context = new QueueContext();
            SynchronizationContext.SetSynchronizationContext(context);
            try
            {
                Point2D origin = new Point2D(0, 0);
                double zoom = 1;
                int steps = 0;
                bool completed = false;
                // Each step writes the interpolated origin and zoom into the locals and counts
                // itself. Origin and zoom are read here as the start values of the two
                // transitions, (0, 0) and 1.
                var animation = new DelegateAnimation<Point2D, double>(
                    (o, z) => { origin = o; zoom = z; steps++; },
                    new FromToTransition<Point2D>(origin, new Point2D(10, 20), new Point2DLinear()),
                    new FromToTransition<double>(zoom, 3, new DoubleLinear()),
                    TimeSpan.FromSeconds(0.1));
                animation.EasingFunction = new CubicEase { EasingMode = EasingMode.EaseOut };
                animation.Completed += (sender, e) => completed = true;
                animation.Run();

                // Callbacks are pumped with up to 100 ms of waiting each until Completed fires or
                // ten seconds pass, so a stalled animation fails the assert instead of hanging the
                // test.
                var deadline = DateTime.UtcNow.AddSeconds(10);
                while (!completed && DateTime.UtcNow < deadline)
                {
                    Action callback;
                    if (context.Queue.TryTake(out callback, 100))
                        callback();
                }

                Assert.True(completed);
                // More than one step shows that intermediate frames ran, and despite the easing
                // the final values must equal the targets exactly.
                Assert.True(steps > 1);
                Assert.Equal(new Point2D(10, 20), origin);
                Assert.Equal(3, zoom);
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }

        [Fact]
        public void EasingModesMirrorTheCurve()
        {
            var ease = new QuadraticEase();
            // Ease-in quadratic is t squared, so 0.5 gives 0.25. Ease-out mirrors it as 1 - (1 -
            // 0.5)^2 = 0.75. Ease-in-out at 0.75 is in the mirrored second half: 1 - (1 - 0.75)^2
            // * 2 = 0.875.
            Assert.Equal(0.25, ease.Ease(0.5));
            ease.EasingMode = EasingMode.EaseOut;
            Assert.Equal(0.75, ease.Ease(0.5));
            ease.EasingMode = EasingMode.EaseInOut;
            Assert.Equal(0.875, ease.Ease(0.75));
        }

        [Fact]
        public void KeyValueTransitionInterpolatesWithinTheSegmentAroundProgress()
        {
            // Keys 0, 2 and 6 map to 0, 10 and 50. Progress 3 lies a quarter of the way through
            // the 2 to 6 segment, so linear interpolation gives 10 + 0.25 * 40 = 20, while
            // progress 2 on a key returns that key's own value.
            var transition = new KeyValueTransition<double>(new DoubleLinear()) { { 0, 0 }, { 2, 10 }, { 6, 50 } };
            Assert.Equal(10, transition.GetValue(2));
            Assert.Equal(20, transition.GetValue(3));
        }
    }
}
