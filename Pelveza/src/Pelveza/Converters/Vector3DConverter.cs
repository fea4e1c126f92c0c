/*
 * Builds a Vector3D from comma-separated text such as "0,0,1" when CanConvert accepts the value,
 * parsing the first three pieces as doubles; other input is left to the base conversion.
 */
namespace Vrf.Converters
{
	using System;
	using System.Globalization;
	using System.ComponentModel;
	
	public sealed class Vector3DConverter: Object3DConverter
	{
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if( this.CanConvert(value) )
			{
				string[] pieces = ((string)value).Split( new char[] { ',' } );
				return new Vector3D(
					Double.Parse(pieces[0]),
					Double.Parse(pieces[1]),
					Double.Parse(pieces[2])
					);
			}
			return base.ConvertFrom(context, culture, value);
		}
	}
}
