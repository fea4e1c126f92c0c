using System;

namespace Vrf.Dxf.Objects
{
    /// <summary>Duplicate record cloning flag (DICTIONARY group 281).</summary>
    public enum DuplicateRecordsCloning : short
    {
        NotApplicable = 0,
        KeepExisting = 1,
        UseClone = 2,
        XrefPrefixName = 3,
        PrefixName = 4,
        UnmangleName = 5
    }

    /// <summary>Multiline style flags (MLINESTYLE group 70).</summary>
    [Flags]
    public enum StyleType : short
    {
        None = 0,
        FillOn = 1,
        DisplayMiters = 2,
        StartSquareEndCap = 16,
        StartInnerArcs = 32,
        StartRoundOuterArcs = 64,
        EndSquareCap = 256,
        EndInnerArcs = 512,
        EndRoundOuterArcs = 1024
    }
}
