using System.ComponentModel;

namespace Vrf.Presentation.Attributes
{
    using LanriDor;

    public sealed class LocalizedDisplayNameAttribute: DisplayNameAttribute
    {
        public LocalizedDisplayNameAttribute(int nameId) : base(TSApplication.Instance.translateString(nameId))
        {
        }

        /// <summary>
        /// A name given by a text key; a key with no text shows as itself.
        /// </summary>
        public LocalizedDisplayNameAttribute(string nameKey) : base(TSApplication.Instance.translator.GetPrintString(nameKey) ?? nameKey)
        {
        }

        /// <summary>
        /// Returns the caption translated in the constructor; this property does no lookup of its
        /// own.
        /// </summary>
        public override string DisplayName
        {
            get
            {
                return base.DisplayName;
            }
        }
    }
}
