using System.ComponentModel;

namespace Vrf.Dxf.Entities {
    /// <summary>
    /// ATTRIB record. It takes its text members from TextBase and adds the tag, a version and the
    /// display options.
    /// </summary>
    [DxfItem("ATTRIB"), SubclassMarker("AcDbAttribute")]
    public sealed class Attrib : TextBase {
        /// <summary>
        /// This uses code 280, and so does LockPositionFlag in the nested options. Which one a
        /// given 280 belongs to depends on the serializer's member order.
        /// </summary>
        [DxfMember(280), DefaultValue((short)0)]
        public short Version { get; set; }
        /// <summary>
        /// An attribute tag (string)
        /// </summary>
        [DxfMember(2)]
        public string TagString { get; set; }

        /// <summary>
        /// Without a group code, these options are read and written as an inline block of their own
        /// codes 70, 73 and 280.
        /// </summary>
        [DxfMember]
        public AttributeOptions AttributeOption { get; set; }

        /// <summary>
        /// The nested attribute options; a new instance starts with its position locked.
        /// </summary>
        public sealed class AttributeOptions {
            public AttributeOptions() {
                // Kept equal to the DefaultValue of Locked, so an untouched instance matches the
                // declared default.
                LockPositionFlag = LockedFlag.Locked;
            }

            /// <summary>
            /// Multiple conditions can be present, however in such a case the values are added together.
            /// No processing is done on the flags besides the additive processing.
            /// Attribute display flags.
            /// </summary>
            [DxfMember(70)]
            public AttributeFlagState AttributeFlag { get; set; }

            /// <summary>
            /// Field length, optional
            /// </summary>
            [DxfMember(73), DefaultValue((short)0)]
            public short FieldLength { get; set; }

            /// <summary>
            /// Lock position flag that indicates whether or not the attribute has an adjustment point.
            /// </summary>
            [DxfMember(280), DefaultValue(LockedFlag.Locked)]
            public LockedFlag LockPositionFlag { get; set; }
        }

        /// <summary>
        /// The enum is not marked with Flags, so combined values, such as 1 + 2, show as a plain
        /// number rather than as two flags.
        /// </summary>
        public enum AttributeFlagState : short {
            Undefined = 0,
            Invisible = 1,
            ConstantAttribute = 2,
            RequiredAttributeVerification = 4,
            AttributeIsPresent = 8
        }

        public enum LockedFlag : short {
            Unlocked = 0,
            Locked = 1
        }
    }
}
