/*
 * Byte-sized weight factor names A to D, with zero as Undefined.
 */
namespace Vrf.Core
{
    public enum FactorWeightName : byte
    {
        Undefined,
        A,
        B,
        C,
        D
    }
}
