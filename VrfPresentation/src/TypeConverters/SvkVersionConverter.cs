/*
 * Maps enum values to display text and back. A value is shown as its field's DescriptionAttribute
 * text, or as its name when the field has none. Text typed back is first matched against the
 * descriptions and then parsed as a member name.
 */
using System.ComponentModel;
using System;
using System.Globalization;

namespace Vrf.Presentation.TypeConverters
{
    public sealed class SvkVersionConverter : EnumConverter
    {
        private readonly Type _enumType;

        public SvkVersionConverter(Type type) : base(type)
        {
            _enumType = type;
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destType)
        {
            return destType == typeof(string);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            // The member name found by Enum.GetName locates the field whose DescriptionAttribute
            // is read; destType is not consulted, since CanConvertTo admits only string.
            var attribute = (DescriptionAttribute)Attribute.GetCustomAttribute(_enumType.GetField(Enum.GetName(_enumType, value)), typeof(DescriptionAttribute));

            if (attribute == null)
            {
                return value.ToString();
            }

            return attribute.Description;
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type srcType)
        {
            return srcType == typeof(string);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, 
            object value)
        {
            foreach (var field in _enumType.GetFields())
            {
                var descriptionAttribute = (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
                // string.Equals compares ordinally and is case-sensitive; the first field whose
                // description matches wins.
                if (descriptionAttribute != null && string.Equals(descriptionAttribute.Description, (string)value))
                    return Enum.Parse(_enumType, field.Name);
            }

            // With no description match the text is treated as a member name, so an unknown string
            // makes Enum.Parse throw ArgumentException.
            return Enum.Parse(_enumType, (string)value);
        }
    }
}
