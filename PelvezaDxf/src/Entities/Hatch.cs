using System.ComponentModel;

namespace Vrf.Dxf.Entities {
    /// <summary>
    /// HATCH record. SeedPoints and BoundaryPath are list counts followed by entries; the optional
    /// pattern and gradient parts default to null.
    /// </summary>
    [DxfItem("HATCH"), SubclassMarker("AcDbHatch")]
    public sealed class Hatch : Entity, I2DEntity {
        public Hatch() {
            // Set here, but Direction has no DefaultValue attribute, so 0,0,1 is always written
            // out, unlike Circle or Line.
            Direction = new Vector3D(0, 0, 1);
        }

        /// <summary>
        /// Elevation point (in OCS when 2D, WCS when 3D).
        /// </summary>
        [DxfMember(10, 20, 30)]
        public Point3D Elevation { get; set; }

        /// <summary>
        /// Extrusion direction (optional; default = 0, 0, 1).
        /// </summary>
        [DxfMember(210, 220, 230)]
        public Vector3D Direction { get; set; }

        /// <summary>
        /// Hatch pattern name.
        /// </summary>
        [DxfMember(2)]
        public string PatternName { get; set; }

        /// <summary>
        /// Solid fill flag
        /// </summary>
        [DxfMember(70)]
        public FillFlag FillFlag { get; set; }

        /// <summary>
        /// Associativity flag
        /// </summary>
        [DxfMember(71)]
        public AssociativityFlag AssociativityFlag { get; set; }

        /// <summary>
        /// Number of boundary paths (loops).
        /// </summary>
        [DxfList(91)]
        public DxfList<BoundaryPath> BoundaryPath { get; set; }

        /// <summary>
        /// Hatch style.
        /// </summary>
        [DxfMember(75)]
        public HatchStyle Style { get; set; }

        /// <summary>
        /// Hatch pattern type.
        /// </summary>
        [DxfMember(76)]
        public PatternType PatternType { get; set; }

        /// <summary>
        /// Hatch pattern angle (pattern fill only).
        /// </summary>
        [DxfMember(52), DefaultValue(0d)]
        public double PatternAngle { get; set; }

        /// <summary>
        /// Hatch pattern scale of spacing (pattern fill only).
        /// </summary>
        [DxfMember(41), DefaultValue(0d)]
        public double PatternScale { get; set; }

        /// <summary>
        /// Hatch pattern double flag (pattern fill only).
        /// </summary>
        [DxfMember(77), DefaultValue(PatternDoubleFlag.NotDouble)]
        public PatternDoubleFlag PatternDoubleFlag { get; set; }

        /// <summary>
        /// Number of pattern definition lines (Patterns only).
        /// </summary>
        [DxfList(78), DefaultValue(null)]
        public DxfList<Pattern> Patterns { get; set; }

        /// <summary>
        /// Pixel size (in AutoCAD drawing units used to determine the density of computed ray - casting intersections when associative hatch processing must recompute the boundary).
        /// </summary>
        [DxfMember(47), DefaultValue(null)]
        public double? PixelSize { get; set; }

        /// <summary>
        /// Number of seed points (at least 1)
        /// </summary>
        [DxfList(98), DxfMember(10, 20)]
        public DxfList<Point2D> SeedPoints { get; set; }

        /// <summary>
        /// No group code, so the gradient codes in the 450 to 470 range are written inline; null
        /// leaves them out.
        /// </summary>
        [DxfMember, DefaultValue(null)]
        public HatchType HatchType { get; set; }
    }
}
