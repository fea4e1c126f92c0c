namespace Vrf.Dxf.Tables
{
    /// <summary>
    /// A record of a table; its DXF item name is the name of its table.
    /// </summary>
    [SubclassMarker("AcDbSymbolTableRecord")]
    public abstract class DxfTableRecord : DxfItem
    {
    }
}
