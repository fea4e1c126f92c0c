namespace Vrf.Dxf.Entities
{
    /// <summary>
    /// An entity drawn in the plane whose normal is its extrusion direction.
    /// </summary>
    public interface I2DEntity
    {
        Vector3D Direction { get; }
    }
}
