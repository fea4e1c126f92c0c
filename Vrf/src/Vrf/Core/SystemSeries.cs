/*
 * Short-based system series, with Electric as the zero default.
 */
namespace Vrf.Core
{
    public enum SystemSeries : short
    {
        Electric = 0,
        GasDriven,
        FsMulti
    }
}
