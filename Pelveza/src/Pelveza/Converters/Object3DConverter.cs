/*
 * Base for string-accepting converters; CanConvert gates subclass parsing on a comma split into
 * exactly three pieces.
 */
namespace Vrf.Converters
{
	using System.ComponentModel;
	
	public class Object3DConverter: TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, System.Type sourceType)
		{
			if( sourceType == typeof(string) )
			{
				return true;
			}
			return base.CanConvertFrom(context, sourceType);
		}

		public virtual bool CanConvert(object value)
		{
			if( (value is string) )
			{
				string[] pieces = ((string)value).Split(',');
				// "1,2" or "1,2,3,4" fail here; the pieces are not checked as numbers.
				if( pieces.Length == 3 )
				{
					return true;
				}
			}
			return false;
		}
	}
}
