using System.ComponentModel;

namespace Vrf.Dxf.Entities
{
    /// <summary>
    /// Attribute definition entity that adds a prompt, a tag and options on top of TextBase.
    /// </summary>
    [SubclassMarker(SubclassMarkerName.AttributeDefinition)]
    [DxfItem(DxfEntityType.AttributeDefinition)]
    public sealed class Attdef : TextBase
    {
        /// <summary>
        /// Gets or sets the attribute version. This value is not used.
        /// </summary>
        /// <value>The version.</value>
        [DxfMember(DxfGroupCode.VersionNumber)]
        [DefaultValue((short) 0)]
        public short Version
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the prompt displayed by INSERT when is in user interactive mode.
        /// </summary>
        /// <value>The prompt.</value>
        [DxfMember(DxfGroupCode.AttributePrompt)]
        public string PromptString
        {
            get; set;
        }
        
        /// <summary>
        /// Gets or sets the value used in the attdef.
        /// </summary>
        /// <value>The tag value.</value>
        [DxfMember(DxfGroupCode.AttributeTag)]
        public string Tag
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the attribute mode.
        /// </summary>
        /// <value>The attribute option.</value>
        [DxfMember]
        public AttributeOptions AttributeOption
        {
            get; set;
        }
    }
}
