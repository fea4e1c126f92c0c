/*
 * Declares a mapping from an animation progress value to an eased progress.
 */
namespace Vrf.Design.Animations
{
    public interface IEasingFunction
    {
        double Ease(double progress);
    }
}
