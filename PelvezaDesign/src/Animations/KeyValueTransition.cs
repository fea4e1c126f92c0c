/*
 * Keeps keyframes sorted by time. For a given progress it finds the pair of keys around it and
 * passes their values, plus the values before and after that pair, to the interpolation. A
 * progress that lands exactly on a key returns that key's stored value unchanged.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Vrf.Design.Animations.Interpolation;


namespace Vrf.Design.Animations
{
	public sealed class KeyValueTransition<T> : Transition<T>, IEnumerable<KeyValuePair<double, T>>
	{
		/// <summary>
		/// Sorted by time, so an index into Keys matches the same index into Values; SortedList.Add
		/// throws on a duplicate time.
		/// </summary>
		private readonly SortedList<double, T> _keyValues;
		public KeyValueTransition(IInterpolation<T> interpolation) : base(interpolation)
		{
			_keyValues = new SortedList<double, T>();
		}
		public void Add(double time, T value)
		{
			_keyValues.Add(time, value);
		}
		public override T GetValue(double progress)
		{
			var countKeys = _keyValues.Count;

			var keys = _keyValues.Keys;
			var values = _keyValues.Values;

			// Returns the key's index, or the bitwise complement of the insertion point. For keys
			// {0, 1, 2} and progress 1.5 it returns ~2, which selects the segment from key 1 to
			// key 2.
			var index = IndexOfKey(keys, progress);
			if (index >= 0) return values[index];

			index = ~index;
			IEnumerable<T> head;
			IEnumerable<T> tail;
			T a;
			T b;
			if (index == 0)
			{
				progress -= keys[index];
				head = null;
				tail = values.Skip(2);
				a = values[0];
				b = values[1];
			}
			else if (index == countKeys)
			{
				progress -= keys[countKeys - 1] - 1;
				head = values.Take(countKeys - 1 - 2);
				tail = null;
				a = values[countKeys - 2];
				b = values[countKeys - 1];
			}
			else
			{
				var previousTime = keys[index - 1];
				var nextTime = keys[index];
				// Turns progress into a 0..1 fraction of the segment, e.g. 1.5 between keys 1 and
				// 2 gives 0.5. head is everything before a and tail everything after b, which the
				// cubic uses as outer control points.
				progress = (progress - previousTime) / (nextTime - previousTime);
				head = values.Take(index - 1);
				tail = values.Skip(index + 1);
				a = values[index - 1];
				b = values[index];
			}
			return Interpolation.GetValue(progress, a, b, head, tail);
		}
		/// <summary>
		/// Binary search over the sorted keys. When the key is not found, min ends at the insertion
		/// point, which is returned complemented so it is negative.
		/// </summary>
		private static int IndexOfKey(IList<double> keys, double key)
		{
			var min = 0;
			var max = keys.Count - 1;

			while (min <= max)
			{
				var mid = (min + max) / 2;

				var comparison = keys[mid].CompareTo(key);

				if (comparison == 0) return mid;

				if (comparison < 0) min = mid + 1;
				else max = mid - 1;
			}
			return ~min;
		}

		#region IEnumerable<KeyValuePair<double,T>> Members

		public IEnumerator<KeyValuePair<double, T>> GetEnumerator()
		{
			return _keyValues.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		#endregion
	}
}
