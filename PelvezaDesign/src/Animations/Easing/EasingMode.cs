/*
 * Names the three easing modes: ease in, ease out, and both.
 */
namespace Vrf.Design.Animations.Easing
{
    public enum EasingMode
    {
        EaseIn,
        EaseOut,
        EaseInOut
    }
}
