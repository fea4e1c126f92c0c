/*
 * A pipe-route point typed as a ball valve; its clone keeps the system, location and elevation but
 * has no owning route.
 */
using Vrf.Core;

namespace Vrf.Presentation.ViewModels.Mounting
{
    /// <summary>
    /// A ball valve placed on a pipe route.
    /// </summary>
    public sealed class BallValveViewModel : CommunicationPointViewModel
    {
        public BallValveViewModel(SystemViewModel system, Point2D location)
            : base(system, PointType.BallValve, location)
        {
        }

        public override CommunicationPointViewModel Clone()
        {
            // The constructor takes no elevation, so it is copied here; without this the clone
            // would start at zero.
            return new BallValveViewModel(System, Location) { Elevation = Elevation };
        }
    }
}
