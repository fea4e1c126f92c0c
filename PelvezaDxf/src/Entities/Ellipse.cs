using System.ComponentModel;

namespace Vrf.Dxf.Entities {
    /// <summary>
    /// ELLIPSE record. Unlike Circle, its center and major axis endpoint are in WCS, not OCS.
    /// </summary>
    [DxfItem("ELLIPSE"), SubclassMarker("AcDbEllipse")]
    public sealed class Ellipse : Entity, I2DEntity {
        /// <summary>
        /// Kept in step with the DefaultValue of 0, 0, 1 on Direction.
        /// </summary>
        public Ellipse() {
            Direction = new Vector3D(0, 0, 1);
        }

        /// <summary>
        /// Center point, in WCS.
        /// </summary>
        [DxfMember(10, 20, 30)]
        public Point3D Center { get; set; }

        /// <summary>
        /// Endpoint of major axis of ellipse, in WCS.
        /// </summary>
        [DxfMember(11, 21, 31)]
        public Point3D EndPointOfMajorAxis { get; set; }

        /// <summary>
        /// Extrusion direction (optional; defaut = 0, 0, 1).
        /// </summary>
        [DxfMember(210, 220, 230), DefaultValue(typeof(Vector3D), "0, 0, 1")]
        public Vector3D Direction { get; set; }

        /// <summary>
        /// Ratio of minor to major axis.
        /// </summary>
        [DxfMember(40)]
        public double MinorToMajorAxisRatio { get; set; }

        /// <summary>
        /// Start parameter. This value is 0.0 for a closed ellipse.
        /// </summary>
        [DxfMember(41)]
        public double StartParameter { get; set; }

        /// <summary>
        /// End parameter. This value is two times Pi for a closed ellipse.
        /// </summary>
        [DxfMember(42)]
        public double EndParameter { get; set; }
    }
}
