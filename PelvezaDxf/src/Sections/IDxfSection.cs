using System.Collections;

namespace Vrf.Dxf.Sections
{
    /// <summary>
    /// A section of a DXF file (HEADER, TABLES, BLOCKS, ENTITIES, OBJECTS) with its items.
    /// </summary>
    public interface IDxfSection : IDxfNamedItem, IEnumerable
    {
    }
}
