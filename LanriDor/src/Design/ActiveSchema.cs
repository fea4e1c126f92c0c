/*
 * Byte-backed enum choosing the active schema: pipes or wires.
 */
namespace LanriDor.Design
{
    internal enum ActiveSchema : byte
    {
        Pipes = 0,
        Wires = 1
    }
}
