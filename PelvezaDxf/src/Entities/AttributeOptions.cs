using System.ComponentModel;

namespace Vrf.Dxf.Entities
{
    /// <summary>
    /// Attribute flags grouped into one object, written through the DxfMember attribute on
    /// Attdef.AttributeOption.
    /// </summary>
    public sealed class AttributeOptions
    {
        public AttributeOptions()
        {
            // Set in the constructor so that it agrees with the DefaultValue attribute below.
            LockPositionFlag = LockedFlag.Locked;
        }

        /// <summary>
        /// Gets or sets the attribute flag.
        /// </summary>
        /// <value>The attribute flag.</value>
        [DxfMember(DxfGroupCode.AttributeFlag)]
        public AttributeFlag AttributeFlag
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the field length. This value is not used.
        /// </summary>
        /// <value>The field length.</value>
        [DxfMember(DxfGroupCode.FieldLength)]
        [DefaultValue((short) 0)]
        public short FieldLength
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the lock position flag.
        /// </summary>
        /// <value>The lock position flag.</value>
        [DxfMember(DxfGroupCode.LockPositionFlag)]
        [DefaultValue(LockedFlag.Locked)]
        public LockedFlag LockPositionFlag
        {
            get; set;
        }
    }
}
