/*
 * Lets a polyline be walked as its vertices, along with its POLYLINE flags.
 */
using System.Collections.Generic;

namespace Vrf.Dxf.Entities
{
    public interface IPolyline : IEnumerable<IVertex>
    {
        PolylineType Type { get; }
    }
}
