/*
 * One manager exists per thread and is created on first use with that thread's
 * SynchronizationContext. A background thread waits on the shared lock. While animations are
 * registered, it posts UpdateClocks to the context, and UpdateClocks updates every animation on
 * the context's thread, then pulses the waiter so it posts again. Updates are therefore paced by
 * how fast the context runs posted work.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Vrf.Design.Animations
{
	internal sealed class TimeManager
	{
		[ThreadStatic] private static TimeManager _current;

		private readonly Object _syncRoot;
		private readonly LinkedList<Animation> _animations;
		private readonly Thread _timeThread;

		private TimeManager(SynchronizationContext synchronizationContext)
		{
			if (synchronizationContext == null) throw new ArgumentNullException("synchronizationContext");

			_animations = new LinkedList<Animation>();
			// The animation list doubles as the lock object that Monitor.Wait and Pulse use.
			_syncRoot = _animations;

			_timeThread = new Thread(TimeProcedure)
			              	{ IsBackground = true, Priority = ThreadPriority.BelowNormal };
			_timeThread.Start(synchronizationContext);
		}

		internal static TimeManager Current
		{
			// A thread with no SynchronizationContext makes the constructor throw
			// ArgumentNullException here.
			get { return _current ?? (_current = new TimeManager(SynchronizationContext.Current)); }
		}

		internal void Register(Animation animation)
		{
			lock (_syncRoot)
			{
				_animations.AddLast(animation);
				// Only the empty-to-one transition pulses: the waiting thread can only be idle
				// with an empty list, since otherwise UpdateClocks keeps pulsing it.
				if (_animations.Count == 1)
					Monitor.Pulse(_syncRoot);
			}
		}
		internal void Unregister(Animation animation)
		{
			lock (_syncRoot)
			{
				if (_animations.Count == 0)
					throw new InvalidOperationException();

				_animations.Remove(animation);
			}
		}

		private bool IsActive
		{
			get
			{
				lock (_syncRoot)
				{
					return _animations.Count > 0;
				}
			}
		}

		private void UpdateClocks(object state)
		{
			lock (_syncRoot)
			{
				for (var p = _animations.First; p != null; p = p.Next)
				{
					p.Value.Update();
				}
				Monitor.Pulse(_syncRoot);
			}
		}
		private void TimeProcedure(object state)
		{
			var syncContext = (SynchronizationContext) state;
			lock (_syncRoot)
			{
				while (true)
				{
					if (IsActive)
						syncContext.Post(UpdateClocks, null);
					// Wait releases the lock while blocked, which lets Register and UpdateClocks
					// enter and pulse.
					Monitor.Wait(_syncRoot);
				}
			}
		}
	}
}
