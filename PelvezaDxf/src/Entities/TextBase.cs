using System.ComponentModel;

namespace Vrf.Dxf.Entities
{
    /// <summary>
    /// Shared text members for text-like entities such as Attdef.
    /// </summary>
    [SubclassMarker(SubclassMarkerName.Text)]
    public abstract class TextBase : Entity, I2DEntity
    {
        /// <summary>
        /// Width, StyleName and Direction are set here to agree with their DefaultValue attributes.
        /// </summary>
        protected TextBase()
        {
            Width = 1.0d;
            StyleName = "STANDARD";
            // Extrusion direction along positive Z, matching the "0, 0, 1" default below.
            Direction = new Vector3D(0, 0, 1);
        }

        /// <summary>
        /// Gets or sets the entity thickness (only for 2d).
        /// </summary>
        /// <value>The thickness.</value>
        [DefaultValue(0.0d)]
        [DxfMember(DxfGroupCode.Thickness)]
        public double Thickness
        {
            get; set;
        }
        
        /// <summary>
        /// Gets or sets the text first aligment point.
        /// </summary>
        /// <value>The first aligment point.</value>
        [DxfMember(DxfGroupCode.X1Real, DxfGroupCode.Y1Real, DxfGroupCode.Z1Real)]
        public Point3D FirstAligmentPoint
        {
            get; set; 
        }

        /// <summary>
        /// Gets or sets the text height.
        /// </summary>
        /// <value>The height.</value>
        [DxfMember(DxfGroupCode.HeightReal)]
        public double Height
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the text value.
        /// </summary>
        /// <value>The text value.</value>
        [DxfMember(DxfGroupCode.TextValue)]
        public string DefaultValue
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the rotation angle (degrees).
        /// </summary>
        /// <value>The angle.</value>
        [DxfMember(DxfGroupCode.AngleReal)]
        [DefaultValue(0.0d)]
        public double Rotation
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the relative x-scale factor. A value of 1.0 is the same size as the one defined in the font definition style.
        /// </summary>
        /// <value>The width.</value>
        [DxfMember(DxfGroupCode.WidthScaleFactor)]
        [DefaultValue(1.0d)]
        public double Width
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the oblique angle (degrees): the default value is 0.
        /// </summary>
        /// <value>The oblique angle.</value>
        [DxfMember(DxfGroupCode.RotationObliqueAngle)]
        [DefaultValue(0.0d)]
        public double ObliqueAngle
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the name of the style.
        /// </summary>
        /// <value>The name of the style.</value>
        [DxfMember(DxfGroupCode.StyleName)]
        [DefaultValue("STANDARD")]
        public string StyleName
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating the position from the center.
        /// </summary>
        /// <value>The text horizontal alignment with respect to the insertion point.</value>
        [DxfMember(DxfGroupCode.TextGenerationFlags)]
        [DefaultValue(TextGeneration.None)]
        public TextGeneration TextGeneration
        { 
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating the horizontal position from the center.
        /// </summary>
        /// <value>The horizontal alignment.</value>
        [DxfMember(DxfGroupCode.HorizontalAlignment)]
        [DefaultValue(HorizontalAlignment.Left)]
        public HorizontalAlignment HorizontalJustification
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the second aligment point. When the horizontal alignment is left and the vertical
        /// alignment is baseline then this value is always null.
        /// </summary>
        /// <value>The second aligment point.</value>
        [DxfMember(
            DxfGroupCode.X2Real, DxfGroupCode.Y2Real, DxfGroupCode.Z2Real)]
        [DefaultValue(null)]
        public Point3D? SecondAligmentPoint
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the direction.
        /// </summary>
        /// <value>The direction.</value>
        [DxfMember(
            DxfGroupCode.ExtrusionDirectionX, DxfGroupCode.ExtrusionDirectionY, DxfGroupCode.ExtrusionDirectionZ)]
        [DefaultValue(typeof(Vector3D), "0, 0, 1")]
        public Vector3D Direction
        {
            get; set; 
        }
    }
}
