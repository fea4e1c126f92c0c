/*
 * Animation that writes each interpolated value into a named property of one target object through
 * reflection. The property is looked up once in the constructor and reused for every applied
 * value.
 */
using System;
using System.Reflection;

namespace Vrf.Design.Animations
{
	public sealed class PropertyAnimation<T> : ValueAnimation<T>
	{
		private readonly object _target;
		private readonly PropertyInfo _property;

		public PropertyAnimation(object target, string propertyName, Transition<T> transition, TimeSpan duration)
			: base(transition, duration)
		{
			if (target == null) throw new ArgumentNullException("target");

			_target = target;
			var type = target.GetType();

			// Matches only a public property with this name whose type is exactly T; anything else
			// is rejected with ArgumentException.
			var property = type.GetProperty(propertyName, typeof(T));
			if (property == null) throw new ArgumentException("Property not found", "propertyName");
			_property = property;
		}

		#region Overrides of ValueAnimation<T>

		protected override void ApplyValue(T value)
		{
			_property.SetValue(_target, value, null);
		}

		#endregion
	}
}
