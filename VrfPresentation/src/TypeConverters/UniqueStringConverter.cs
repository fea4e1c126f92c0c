/*
 * Applies the same uniqueness rule to text. Input must be non-empty, which NotEmptyStringConverter
 * checks, and must differ from every string the IUniquePropertyProvider lists for the edited
 * property; otherwise a translated FormatException is raised.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;

namespace Vrf.Presentation.TypeConverters
{
    internal sealed class UniqueStringConverter : NotEmptyStringConverter
    {
        #region Overrides of TypeConverter

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return base.CanConvertFrom(context, sourceType) && (context.Instance is IUniquePropertyProvider);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var provider = context.Instance as IUniquePropertyProvider;
            // Empty text is rejected by the base class before the provider is asked for existing
            // values.
            var converted = base.ConvertFrom(context, culture, value);
            if (provider != null && provider.GetUniqueItems(context.PropertyDescriptor.Name).Any(item => AreEquals(item, value)))
            {
                throw new FormatException(LanriDor.TSApplication.Instance.translateString(815));
            }

            return converted;
        }

        private bool AreEquals(object obj1, object obj2)
        {
            var str1 = obj1 as string;
            var str2 = obj2 as string;
            // The comparison is ordinal, so "Room" and "room" count as different; items that are
            // not strings never match.
            return (str1 != null && str2 != null && String.Compare(str1, str2, StringComparison.Ordinal) == 0);
        }

        #endregion 
    }
}
