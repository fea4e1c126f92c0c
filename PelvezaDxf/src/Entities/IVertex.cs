/*
 * Exposes a vertex's position and its VERTEX group 70 flags.
 */
namespace Vrf.Dxf.Entities
{
    public interface IVertex
    {
        Point3D Location { get; }

        VertexFlag Flag { get; }
    }
}
