namespace Vrf.Core
{
    public enum SystemType
    {
        /// <summary>
        /// Principle is 0, so it is the default system type.
        /// </summary>
        Principle = 0,
        Mounting,

        /// <summary>
        /// Names the wire group code uses for the same two schemas.
        /// </summary>
        WHP = Principle,
        WHE = Mounting,

        /// <summary>
        /// No system type: a value no system holds, which callers test for before drawing.
        /// </summary>
        None = -1
    }
}
