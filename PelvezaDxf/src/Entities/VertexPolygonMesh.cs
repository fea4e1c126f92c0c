using System.ComponentModel;

namespace Vrf.Dxf.Entities
{
    /// <summary>
    /// A vertex of a polygon mesh, stored M by N in the mesh's vertex order.
    /// </summary>
    [DxfItem("VERTEX"), SubclassMarker("AcDbPolygonMeshVertex")]
    public sealed class VertexPolygonMesh : Vertex, IVertex
    {
        [DxfMember(10, 20, 30)]
        public Point3D Location { get; set; }

        [DxfMember(70), DefaultValue(VertexFlag.Mesh)]
        public VertexFlag Flag { get; set; }
    }
}
