namespace Vrf.Dxf.Entities {
    /// <summary>
    /// No DxfItem or SubclassMarker attribute is shown here, unlike the other entities.
    /// </summary>
    public sealed class Helix : Entity {
        /// <summary>
        /// Helix major version number
        /// </summary>
        [DxfMember(90)]
        public int ReleaseNumber { get; set; }
        /// <summary>
        /// Helix maintenance release number
        /// </summary>
        [DxfMember(91)]
        public int MaintainanceReleaseNumber { get; set; }
        /// <summary>
        /// Axis base point in WCS
        /// </summary>
        [DxfMember(10, 20, 30)]
        public Point3D AxisBase { get; set; }
        /// <summary>
        /// Start point in WCS
        /// </summary>
        [DxfMember(11, 21, 31)]
        public Point3D StartPoint { get; set; }
        /// <summary>
        /// Axis vector
        /// </summary>
        [DxfMember(12, 22, 32)]
        public Vector3D AxisVector { get; set; }
        /// <summary>
        /// Radius
        /// </summary>
        [DxfMember(40)]
        public double Radius { get; set; }
        /// <summary>
        /// Number of turns
        /// </summary>
        [DxfMember(41)]
        public double TurnsCount { get; set; }
        /// <summary>
        /// Number of units
        /// </summary>
        [DxfMember(42)]
        public double TurnHeight { get; set; }
        /// <summary>
        /// Handedness (false = left, true = right)
        /// </summary>
        [DxfMember(290)]
        public bool Handedness { get; set; }
        /// <summary>
        /// Constrain
        /// </summary>
        [DxfMember(280)]
        public ConstrainType Constrain { get; set; }
    }
}
