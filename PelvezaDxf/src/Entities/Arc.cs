namespace Vrf.Dxf.Entities {
    /// <summary>
    /// Composite entity that contains start and end angles
    /// </summary>
    [DxfItem("ARC"), SubclassMarker("AcDbArc")]
    public sealed class Arc : Circle {
        /// <summary>
        /// Start angle 
        /// </summary>
        [DxfMember(50)]
        public double StartAngle { get; set; }
        /// <summary>
        /// End angle 
        /// </summary>
        [DxfMember(51)]
        public double EndAngle { get; set; }
    }
}
