/*
 * Adapts a single reflected property to the PropertyDescriptor model, so component-model callers
 * get its name, attributes, type and read-only state.
 */
namespace Vrf
{
	using System;
	using System.Reflection;
	using System.Linq;
	using System.ComponentModel;
	
	/// <summary>
	/// Wraps a PropertyInfo and reads and writes through reflection on each call.
	/// </summary>
	public class DynamicPropertyDescriptor: PropertyDescriptor
	{
		/// <summary>
		/// The property's custom attributes become the descriptor's attributes, so attribute
		/// filters see them.
		/// </summary>
		public DynamicPropertyDescriptor(PropertyInfo propertyInfo) :
		base(propertyInfo.Name, propertyInfo.GetCustomAttributes(false).Cast<Attribute>().ToArray())
		{
			_property = propertyInfo;
		}

		public override bool CanResetValue(object component)
		{
			return true;
		}

		public override Type ComponentType
		{
			// This is the declaring type, not the reflected type, so an inherited property reports
			// its base class.
			get { return _property.DeclaringType; }
		}

		public override object GetValue(object component)
		{
			return _property.GetValue(component, null);
		}

		public override bool IsReadOnly
		{
			// Read-only means the property has no set accessor; CanWrite counts a non-public
			// setter too.
			get { return !_property.CanWrite; }
		}

		public override Type PropertyType
		{
			get { return _property.PropertyType; }
		}

		public override void ResetValue(object component)
		{
			return;
		}

		public override void SetValue(object component, object value)
		{
			_property.SetValue(component, value, null);
		}

		public override bool ShouldSerializeValue(object component)
		{
			return true;
		}

		private readonly PropertyInfo _property;
	}
}
