/*
 * Describes one mesh sub-entity record, binding its marker, overridden property count and property
 * type to DXF group codes.
 */
namespace Vrf.Dxf.Entities {
    public sealed class SubEntity {

        /// <summary>
        /// 0=Vertex
        /// </summary>
        [DxfMember(91)]
        public int SubEntityMarker { get; set; }
        [DxfMember(92)]
        public int OverriddenPropertyCount { get; set; }
        [DxfMember(90)]
        public MeshPropertyType MeshPropertyType { get; set; }
    }
}
