using System.ComponentModel;

namespace Vrf.Dxf.Entities {
    /// <summary>
    /// LINE record; its points are in OCS, relative to Direction.
    /// </summary>
    [DxfItem("LINE"), SubclassMarker("AcDbLine")]
    public sealed class Line : Entity, I2DEntity {
        /// <summary>
        /// Kept equal to the DefaultValue of 0,0,1 on Direction.
        /// </summary>
        public Line() {
            Direction = new Vector3D(0, 0, 1);
        }

        /// <summary>
        /// Thickness (optional; default = 0):
        /// Extrusion thickness if not basked on the extrusion direction.
        /// </summary>
        [DxfMember(39), DefaultValue(0d)]
        public double Trickness { get; set; }

        /// <summary>
        /// Start point in OCS
        /// </summary>
        [DxfMember(10, 20, 30)]
        public Point3D Start { get; set; }

        /// <summary>
        /// End point in OCS
        /// </summary>
        [DxfMember(11, 21, 31)]
        public Point3D End { get; set; }

        /// <summary>
        /// Extrusion direction (optional; default = 0, 0, 1)
        /// </summary>
        [DxfMember(210, 220, 230), DefaultValue(typeof(Vector3D), "0,0,1")]
        public Vector3D Direction { get; set; }
    }
}
