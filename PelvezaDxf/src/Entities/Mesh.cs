namespace Vrf.Dxf.Entities {
    /// <summary>
    /// MESH record. Vertices, face indexes, edges, crease values and sub-entities are each a
    /// counted list under their own count code.
    /// </summary>
    [DxfItem("MESH"), SubclassMarker("AcDbSubDMesh")]
    public sealed class Mesh : Entity {
        /// <summary>
        /// 2 = Code present only for R2010 and later.
        /// </summary>
        [DxfMember(71)]
        public short Version { get; set; }
        /// <summary>
        /// 0 = Mesh not smoothened.
        ///  1 = Mesh smoothened by Catmull - Clark method.
        /// </summary>
        [DxfMember(72)]
        public short BlendCrease { get; set; }
        /// <summary>
        /// Enter subdivision level of mesh
        /// </summary>
        [DxfMember(91)]
        public int SubdivisionLevelNumber { get; set; }
        /// <summary>
        /// Coordinates of mesh vertices (zero or more entries)
        /// </summary>
        [DxfMember(10, 20, 30)]
        [DxfList(92)]
        public DxfList<Point3D> Vertices { get; set; }
        /// <summary>
        /// Vertex indexes (zero or more entries)
        /// </summary>
        [DxfMember(90)]
        [DxfList(93)]
        public DxfList<int> IndexesOfVertices { get; set; }
        /// <summary>
        /// Zero or more entries.
        /// </summary>
        [DxfMember(90)]
        [DxfList(94)]
        public DxfList<int> VertexIndexOfEachEdge { get; set; }
        /// <summary>
        /// Zero or more entries. Optional.
        /// </summary>
        [DxfMember(140)]
        [DxfList(95)]
        public DxfList<double> EdgeValue { get; set; }
        /// <summary>
        /// Zero or more entries.
        /// </summary>
        [DxfList(90)]
        public DxfList<SubEntity> SubEntity { get; set; }
    }
}
