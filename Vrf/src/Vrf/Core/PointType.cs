/*
 * Point kinds on a route, with None as the zero default.
 */
namespace Vrf.Core
{
    public enum PointType
    {
        None,
        Simple,
        Elevation,
        Break,
        BallValve,
        Connection
    }
}
