/*
 * Items expose one read-only float radius.
 */
namespace LanriDor.Design.Visuals.Mounting
{
    internal interface IFixedCircleItem
    {
        float Radius { get; }
    }
}
