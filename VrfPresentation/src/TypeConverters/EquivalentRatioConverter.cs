using System;
using System.ComponentModel;
using System.Globalization;

namespace Vrf.Presentation.TypeConverters
{
    /// <summary>
    /// Type converter для отношения эквивалентных длин трубока жидкости и всасывания.
    /// </summary>
    internal class EquivalentRatioConverter : DoubleConverter
    {
        #region Overrides of TypeConverter 

        /// <summary>
        /// Returns whether this converter can convert an object of the given type to the type of this converter, using the specified context.
        /// </summary>
        /// <returns>
        /// true if this converter can perform the conversion; otherwise, false.
        /// </returns>
        /// <param name="context">An <see cref="T:System.ComponentModel.ITypeDescriptorContext"/> that provides a format context.</param><param name="sourceType">A <see cref="T:System.Type"/> that represents the type you want to convert from.</param>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return (sourceType == typeof(string));
        }

        /// <summary>
        /// Returns whether this converter can convert the object to the specified type, using the specified context.
        /// </summary>
        /// <returns>
        /// true if this converter can perform the conversion; otherwise, false.
        /// </returns>
        /// <param name="context">An <see cref="T:System.ComponentModel.ITypeDescriptorContext"/> that provides a format context. </param><param name="destinationType">A <see cref="T:System.Type"/> that represents the type you want to convert to. </param>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return (destinationType == typeof(string));
        }

        /// <summary>
        /// Converts the given object to the type of this converter, using the specified context and culture information.
        /// </summary>
        /// <returns>
        /// An <see cref="T:System.Object"/> that represents the converted value.
        /// </returns>
        /// <param name="context">An <see cref="T:System.ComponentModel.ITypeDescriptorContext"/> that provides a format context.</param><param name="culture">The <see cref="T:System.Globalization.CultureInfo"/> to use as the current culture.</param><param name="value">The <see cref="T:System.Object"/> to convert.</param><exception cref="T:System.NotSupportedException">The conversion cannot be performed.</exception>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Empty or null input, text that does not parse, and values at or below zero each
            // raise a FormatException with their own translated message. The property grid shows
            // that message to the user.
            var sourceString = value as string;
            if (string.IsNullOrEmpty(value as string))
            {
                throw new FormatException(LanriDor.TSApplication.Instance.translateString(1423));
            }

            double entered;
            // Parses with the current culture's number format, so on some cultures "1,5" is read
            // as 1.5.
            var parsingSuccessful = double.TryParse(sourceString, out entered);

            if (!parsingSuccessful)
            {
                throw new FormatException(LanriDor.TSApplication.Instance.translateString(806));
            }

            if (entered <= 0)
            {
                throw new FormatException(LanriDor.TSApplication.Instance.translateString(816));
            }

            return entered;
        }

        /// <summary>
        /// Converts the given value object to the specified type, using the specified context and culture information.
        /// </summary>
        /// <returns>
        /// An <see cref="T:System.Object"/> that represents the converted value.
        /// </returns>
        /// <param name="context">An <see cref="T:System.ComponentModel.ITypeDescriptorContext"/> that provides a format context.</param><param name="culture">A <see cref="T:System.Globalization.CultureInfo"/>. If null is passed, the current culture is assumed.</param><param name="value">The <see cref="T:System.Object"/> to convert.</param><param name="destinationType">The <see cref="T:System.Type"/> to convert the value parameter to.</param><exception cref="T:System.ArgumentNullException">The destinationType parameter is null.</exception><exception cref="T:System.NotSupportedException">The conversion cannot be performed.</exception>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Doubles are always shown with two decimals, for example 1.456 as "1.46".
            if (destinationType == typeof(string) && value is double)
            {
                return ((double)value).ToString("0.00");
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
        #endregion
    }
}
