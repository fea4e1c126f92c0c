using System.ComponentModel;

namespace Vrf.Dxf.Entities
{
    [SubclassMarker(SubclassMarkerName.Entity)]
    [DxfItem(DxfEntityType.SequenceEnd)]
    public class Entity : DxfItem
    {
        /// <summary>
        /// These initial values match the DefaultValue attributes of the same properties.
        /// </summary>
        public Entity()
        {
            LinetypeName = "BYLAYER";
            MaterialObjectId = "BYLAYER";
            // 256 is the ByLayer colour number, matching the DefaultValue below.
            ColorNumber = DxfColor.ByLayer;
            LinetypeScale = 1.0d;
        }

        /// <summary>
        /// Gets or sets the entity mode. This value is used internally.
        /// </summary>
        /// <value>The entity mode.</value>
        [DxfMember(67)]
        [DefaultValue((short)0)]
        public short SpaceMode
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the entity layer name.
        /// </summary>
        /// <value>The entity layer name.</value>
        [DxfMember(DxfGroupCode.LayerName)]
        public string LayerName
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the name of the entity line type.
        /// </summary>
        /// <value>The name of the line type.</value>
        [DxfMember(DxfGroupCode.LinetypeName)]
        [DefaultValue("BYLAYER")]
        public string LinetypeName
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets entity material identifier.
        /// </summary>
        /// <value>The material identifier.</value>
        [DxfMember(DxfGroupCode.MaterialObjectId)]
        [DefaultValue("BYLAYER")]
        public string MaterialObjectId
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the entity color number. [1 - 256]. if the value is equal to 256 then ByLayer.
        /// </summary>
        /// <value>The color number.</value>
        [DxfMember(DxfGroupCode.Color)]
        [DefaultValue((short) 256)]
        public short ColorNumber
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the entity linetype weight (only for 2d).
        /// </summary>
        /// <value>The weight.</value>
        [DxfMember(DxfGroupCode.LineWeight)]
        [DefaultValue((short)0)]
        public short LineWeight
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the entity linetype scale.
        /// </summary>
        /// <value>The linetype scale.</value>
        [DxfMember(DxfGroupCode.LinetypeScale)]
        [DefaultValue(1.0d)]
        public double LinetypeScale
        {
            get; set;
        }

        /// <summary>
        /// The default of 0 is the value that DefaultValue records for this property.
        /// </summary>
        [DxfMember(DxfGroupCode.EntityVisibility)]
        [DefaultValue((short)0)]
        public short Visibility
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a proxy graphics data.
        /// </summary>
        /// <value>The graphics data.</value>
        [DxfMember(DxfGroupCode.BinaryData)]
        [DxfList(DxfGroupCode.NumberOfBinaryChunks)]
        [DefaultValue(null)]
        public DxfList<byte[]> GraphicsData
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the entity color (RGB).
        /// </summary>
        /// <value>The color.</value>
        /// <seealso cref="ColorNumber"/>
        [DxfMember(420)]
        [DefaultValue(null)]
        public int? Color
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the color name.
        /// </summary>
        /// <value>The color name.</value>
        [DxfMember(430)]
        [DefaultValue(null)]
        public string ColorName
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the entity transparency value.
        /// </summary>
        /// <value>The transparency.</value>
        [DxfMember(DxfGroupCode.TransparencyInt32)]
        [DefaultValue(null)]
        public int? Transparency
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the an object ID of a PlotStyleName dictionary entry. If this code is present, it overrides the PlotStyleName (code 390).
        /// </summary>
        /// <value>The plot style object identifier.</value>
        [DxfMember(DxfGroupCode.PlotStyleNameId)]
        [DefaultValue(null)]
        public string PlotStyleObjectId
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets how shadows are cast and received.
        /// </summary>
        /// <value>The shadow mode.</value>
        [DxfMember(DxfGroupCode.ShadowMode)]
        [DefaultValue(null)]
        public ShadowMode? ShadowMode
        {
            get; set;
        }
    }
}
