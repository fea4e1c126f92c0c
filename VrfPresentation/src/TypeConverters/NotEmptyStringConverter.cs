/*
 * Accepts only string input and rejects null or empty text with a FormatException whose message
 * comes from the application's translation table; any other string is returned unchanged.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Vrf.Presentation.TypeConverters
{
    internal class NotEmptyStringConverter : StringConverter
    {
        #region Overrides of TypeConverter

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return (sourceType == typeof(string));
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var entered = value as string;
            // Whitespace is not empty, so text such as a single space is accepted as is.
            if (string.IsNullOrEmpty(value as string))
            {
                throw new FormatException(LanriDor.TSApplication.Instance.translateString(1423));
            }

            return entered;
        }

        #endregion 
    }
}
