using System;

namespace Vrf.Dxf.Tables
{
    /// <summary>
    /// Standard flags of a table record (group 70).
    /// </summary>
    [Flags]
    public enum TableDependents : short
    {
        None = 0,
        ExternallyDependent = 16,
        ResolvedExternalReference = 32,
        Referenced = 64
    }
}
