/*
 * Base for observable objects that describe themselves to the type-descriptor system. Most
 * ICustomTypeDescriptor members forward to TypeDescriptor with noCustomTypeDesc set to true, which
 * reads default metadata instead of calling back into this implementation. Properties are handled
 * differently: the parameterless GetProperties passes null attributes to the virtual overload,
 * which returns null unless a subclass overrides it. GetPropertyOwner names this instance as the
 * owner of every property.
 */
namespace Vrf
{
	using System;
	using System.Reflection;
	using System.ComponentModel;
	
	public abstract class CustomTypeDescriptorObject : ObservableObject, ICustomTypeDescriptor
	{
		public AttributeCollection GetAttributes()
		{
			return TypeDescriptor.GetAttributes(this, true);
		}

		public string GetClassName()
		{
			return TypeDescriptor.GetClassName(this, true);
		}

		public string GetComponentName()
		{
			return TypeDescriptor.GetComponentName(this, true);
		}

		public TypeConverter GetConverter()
		{
			return TypeDescriptor.GetConverter(this, true);
		}

		public EventDescriptor GetDefaultEvent()
		{
			return TypeDescriptor.GetDefaultEvent(this, true);
		}

		public PropertyDescriptor GetDefaultProperty()
		{
			return TypeDescriptor.GetDefaultProperty(this, true);
		}

		public object GetEditor(Type editorBaseType)
		{
			return TypeDescriptor.GetEditor(this, editorBaseType, true);
		}

		public EventDescriptorCollection GetEvents()
		{
			return TypeDescriptor.GetEvents(this, true);
		}

		public EventDescriptorCollection GetEvents(Attribute[] attributes)
		{
			return TypeDescriptor.GetEvents(this, attributes, true);
		}
		
		public PropertyDescriptorCollection GetProperties()
		{
			return this.GetProperties(null);
		}

		public virtual PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			return null;
		}

		public object GetPropertyOwner(PropertyDescriptor pd)
		{
			return this;
		}
	}
}
