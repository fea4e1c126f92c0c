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
