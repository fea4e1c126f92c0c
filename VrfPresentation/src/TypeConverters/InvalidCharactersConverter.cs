/*
 * Converts a value to a string through NotEmptyStringConverter, then rejects any string VrfFile
 * reports as holding invalid characters by throwing a FormatException with a translated message.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using LanriDor;

namespace Vrf.Presentation.TypeConverters {
	internal sealed class InvalidCharactersConverter: NotEmptyStringConverter {

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
			var s = (string)base.ConvertFrom(context, culture, value);
			if (VrfFile.ContainsInvalidCharacters(s)) {
				throw new FormatException(TSApplication.Instance.translateString(1742));
			}
			return s;
		}
	}
}
