/*
 * Anchor points on the top or bottom edge, each left, center or right.
 */
namespace Vrf.Core
{
    public enum ConnectionAnchor
    {
        Undefined,
        TopRight,
        TopLeft,
        TopCenter,
        BottomRight,
        BottomLeft,
        BottomCenter
    }
}
