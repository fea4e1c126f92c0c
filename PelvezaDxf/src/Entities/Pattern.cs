namespace Vrf.Dxf.Entities {
    /// <summary>
    /// One pattern definition line. Code 79 gives the dash count, followed by one 49 per dash.
    /// </summary>
    public sealed class Pattern {
        /// <summary>
        /// Pattern line angle.
        /// </summary>
        [DxfMember(53)]
        public double LineAngle { get; set; }

        /// <summary>
        /// Base point of the pattern line, written under codes 43 and 44.
        /// </summary>
        [DxfMember(43, 44)]
        public Point2D BasePoint { get; set; }

        /// <summary>
        /// Pattern line offset.
        /// </summary>
        [DxfMember(45, 46)]
        public Point2D Offset { get; set; }

        /// <summary>
        /// Pattern line dash lengths (multiple entries; one entry for each dash length in (continuous) pattern line)
        /// </summary>
        [DxfMember(49), DxfList(79)]
        public DxfList<double> DashLeghts { get; set; }
    }
}
