namespace Vrf.Dxf
{
    /// <summary>
    /// An item found by its name: a section, a table, a block or a header variable.
    /// </summary>
    public interface IDxfNamedItem
    {
        string Name { get; }
    }
}
