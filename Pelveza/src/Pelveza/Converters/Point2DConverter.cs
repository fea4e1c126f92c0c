/*
 * Lets TypeConverter-based code turn text such as "1.5,2" into a Point2D by parsing each
 * comma-separated half as a double. Other values, including text that does not split into exactly
 * two pieces, go to the base converter.
 */
namespace Vrf.Converters
{
	using System;
	using System.Globalization;
	using System.ComponentModel;
	
	public sealed class Point2DConverter: TypeConverter
	{
		public override object ConvertFrom( ITypeDescriptorContext context, CultureInfo culture, object value )
		{
			if( (value is string) )
			{
				string[] pieces = ((string)value).Split( new char[] { ',' } );
				if( pieces.Length == 2 )
				{
					return new Point2D( Double.Parse(pieces[0]), Double.Parse(pieces[1]) );
				}
			}
			return base.ConvertFrom( context, culture, value );
		}
	}
}
