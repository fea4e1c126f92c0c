using System;

namespace Vrf.Dxf.Header
{
    /// <summary>
    /// How points are drawn ($PDMODE): a shape in the low bits, plus a circle and/or a square.
    /// </summary>
    [Flags]
    public enum PointDrawMode : short
    {
        Default = 0,
        Cross = 2,
        Diagonal = 3,
        Dot = 4,
        WithShape = 7,
        WithCircle = 32,
        WithSquare = 64
    }
}
