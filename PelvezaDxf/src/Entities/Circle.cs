using System.ComponentModel;

namespace Vrf.Dxf.Entities {
    /// <summary>
    /// CIRCLE record; the extrusion direction defaults to the Z axis, so a circle built in code
    /// lies in the XY plane unless Direction is changed.
    /// </summary>
    [DxfItem("CIRCLE"), SubclassMarker("AcDbCircle")]
    public class Circle : Entity, I2DEntity {
        public Circle() {
            // Set here to match the DefaultValue of 0,0,1 on Direction, so a new circle has the
            // same value a writer can treat as the default.
            Direction = new Vector3D(0, 0, 1);
        }

        /// <summary>
        /// Thickness (optional; default = 0):
        /// Extrusion thickness if not based on the extrusion direction.
        /// </summary>
        [DxfMember(39), DefaultValue(0d)]
        public double Trickness { get; set; }

        /// <summary>
        /// Center point, in OCS
        /// </summary>
        [DxfMember(10, 20, 30)]
        public Point3D Center { get; set; }

        /// <summary>
        /// Radius
        /// </summary>
        [DxfMember(40)]
        public double Radius { get; set; }

        /// <summary>
        /// Extrusion direction (optional; default = 0, 0, 1)
        /// </summary>
        [DxfMember(210, 220, 230), DefaultValue(typeof(Vector3D), "0,0,1")]
        public Vector3D Direction { get; set; }
    }
}
