/*
 * Parses text entered for a property into an int and raises a FormatException with a translated
 * message when the text is not a whole number; the unique-number converters build on this parsing.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;

namespace Vrf.Presentation.TypeConverters
{
    internal class StringToInt32Converter : Int32Converter
    {
        #region Overrides of TypeConverter

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return (sourceType == typeof(string));
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            int entered;
            // A value that is not a string becomes null through the as cast, so TryParse fails and
            // the exception path is taken.
            var parseSuccessful = int.TryParse(value as string, out entered);

            if (!parseSuccessful)
            {
                throw new FormatException(LanriDor.TSApplication.Instance.translateString(806));
            }

            return entered;
        }

        #endregion
    }
}
