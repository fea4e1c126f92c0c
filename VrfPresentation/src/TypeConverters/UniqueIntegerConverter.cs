/*
 * Adds a uniqueness rule to integer parsing. The edited object must implement
 * IUniquePropertyProvider, and a number already among the values it reports for the edited
 * property is rejected with a translated FormatException.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;

namespace Vrf.Presentation.TypeConverters
{
    internal class UniqueIntegerConverter : StringToInt32Converter
    {
        #region Overrides of TypeConverter

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Without a provider on the edited instance, the property is reported as not
            // convertible from text.
            return base.CanConvertFrom(context, sourceType) && (context.Instance is IUniquePropertyProvider);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var provider = context.Instance as IUniquePropertyProvider;
            // Parsing runs first, so text that is not a number fails with the parse message before
            // uniqueness is checked.
            var converted = base.ConvertFrom(context, culture, value); 
            if (provider != null && provider.GetUniqueItems(context.PropertyDescriptor.Name).Any(item => AreEquals(item, value)))
            {
                throw new FormatException(LanriDor.TSApplication.Instance.translateString(815));
            }
            return converted;
        }

        private bool AreEquals(object obj1, object obj2)
        {
            // Both sides go through Convert.ToInt32, so the raw entered text "7" matches an
            // existing int 7.
            return (Convert.ToInt32(obj1) == Convert.ToInt32(obj2));
        }

        #endregion 
    }
}
