using System;
using System.ComponentModel;
using System.Globalization;

namespace Vrf.Presentation.TypeConverters
{
    /// <summary>
    /// TypeConverter для этажа.
    /// </summary>
    internal sealed class FloorTypeConverter : TypeConverter
    {
        #region Overrides of TypeConverter

        /// <summary>
        /// Converts the given value object to the specified type, using the specified context and culture information.
        /// </summary>
        /// <returns>
        /// An <see cref="T:System.Object"/> that represents the converted value.
        /// </returns>
        /// <param name="context">An <see cref="T:System.ComponentModel.ITypeDescriptorContext"/> that provides a format context. </param><param name="culture">A <see cref="T:System.Globalization.CultureInfo"/>. If null is passed, the current culture is assumed.</param><param name="value">The <see cref="T:System.Object"/> to convert.</param><param name="destinationType">The <see cref="T:System.Type"/> to convert the value parameter to.</param><exception cref="T:System.ArgumentNullException">The destinationType parameter is null. </exception>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // A null floor is shown with the same translated text as the editor's "no floor" row.
            if (destinationType == typeof (string) && value == null)
            {
                return LanriDor.TSApplication.Instance.translateString(457);
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        #endregion
    }
}
