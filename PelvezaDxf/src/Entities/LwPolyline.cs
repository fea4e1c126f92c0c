using System.Collections.Generic;
using System.ComponentModel;

namespace Vrf.Dxf.Entities {
    /// <summary>
    /// LWPOLYLINE record. NumberOfVertices is derived from Vertices in Refresh, so set the list,
    /// not the count.
    /// </summary>
    [DxfItem("LWPOLYLINE"), SubclassMarker("AcDbPolyline")]
    public sealed class LwPolyline : Entity, I2DEntity {
        /// <summary>
        /// Kept equal to the DefaultValue of 0, 0, 1 on Direction.
        /// </summary>
        public LwPolyline() {
            Direction = new Vector3D(0, 0, 1);
        }

        /// <summary>
        /// Number of vertices
        /// </summary>
        [DxfMember(90)]
        public int NumberOfVertices { get; set; }

        /// <summary>
        /// Polyline flag (bit-coded; default = 0):
        ///    1 = Closed;
        ///    128 = Plinegen
        /// </summary>
        [DxfMember(70)]
        public PolylineFlag PolylineFlag { get; set; }

        /// <summary>
        /// Constant width (optional; default = 0). Not used if variable width (codes 40 and/or 41) is set
        /// </summary>
        [DxfMember(43), DefaultValue(null)]
        public double? ConstantWidth { get; set; }

        /// <summary>
        /// Elevation (optional; default = 0
        /// </summary>
        [DxfMember(38), DefaultValue(0d)]
        public double Elevation { get; set; }

        /// <summary>
        /// Thickness (optional; default = 0).
        /// </summary>
        [DxfMember(39), DefaultValue(0d)]
        public double Thickness { get; set; }

        /// <summary>
        /// 2D (x,y) vertex location values.
        /// </summary>
        [DxfMember]
        public List<Vertex> Vertices { get; set; }

        /// <summary>
        /// Extrusion direction (optional; default = 0, 0, 1)
        /// </summary>
        [DxfMember(210, 220, 230), DefaultValue(typeof(Vector3D), "0, 0, 1")]
        public Vector3D Direction { get; set; }

        /// <summary>
        /// Keeps code 90 in step with the list, e.g. 4 vertices gives 4. A null Vertices list
        /// throws here.
        /// </summary>
        internal override void Refresh() {
            // The base refresh runs first, then the vertex count is synced.
            base.Refresh();
            NumberOfVertices = Vertices.Count;
        }

        /// <summary>
        /// One vertex: location, optional id at code 91, widths at 40/41 and bulge at 42.
        /// </summary>
        public sealed class Vertex {
            /// <summary>
            /// Vertex coordinates
            /// </summary>
            [DxfMember(10, 20)]
            public Point2D Location { get; set; }

            /// <summary>
            /// Vertex id; 0 is the default and is left out when writing.
            /// </summary>
            [DxfMember(91), DefaultValue(0)]
            public int Id { get; set; }
            /// <summary>
            /// Starting width (optional; default is 0); 
            /// multiple entries can occur (one entry per vertex)
            /// </summary>
            [DxfMember(40), DefaultValue(0d)]
            public double StartWidth { get; set; }

            /// <summary>
            /// Ending width (optional; default is 0); 
            /// multiple entries can occur (one entry per vertex)
            /// </summary>
            [DxfMember(41), DefaultValue(0d)]
            public double EndWidth { get; set; }

            /// <summary>
            /// Bulge of the segment to the next vertex; 0 means straight.
            /// </summary>
            [DxfMember(42), DefaultValue(0d)]
            public double Bulge { get; set; }
        }
    }
}
