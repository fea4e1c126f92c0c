using System;
using System.ComponentModel;
using System.Globalization;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;

namespace Vrf.Presentation.TypeConverters
{
    /// <summary>
    /// An EditConverter used to limit the entry of the number of the system to
    /// numbers that are greater than zero.
    /// </summary>
    internal sealed class SystemNoTypeConverter : UniqueIntegerConverter
    {
        #region Overrides of Int32Converter

        /// <summary>
        /// On top of the uniqueness and integer checks, zero and negative numbers are rejected.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var converted = base.ConvertFrom(context, culture, value);
            if (converted is int && (int) converted <= 0)
            {
                throw new FormatException(LanriDor.TSApplication.Instance.translateString(816));
            }

            return converted;
        }

        #endregion 
    }
}
