/*
 * Extension filters that narrow candidate snap points, dropping those owned by a given target and,
 * optionally, VRF points whose available end point is already connected.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace LanriDor.Design
{
    internal static class SnapPointFilters
    {
        /// <summary>
        /// Compares owners by reference; a null target keeps every snap point that has an owner.
        /// </summary>
        internal static IEnumerable<Vrf.Design.Snaps.ObjectSnapPoint> FilterOwnSnapPoints(this IEnumerable<Vrf.Design.Snaps.ObjectSnapPoint> snapPoints, object target)
        {
            return snapPoints.Where(snapPoint => target != snapPoint.Owner);
        }

        /// <summary>
        /// Applies the same owner exclusion, then removes VrfSnapPoints whose available end point
        /// is connected. Points without an end point are kept.
        /// </summary>
        internal static IEnumerable<Vrf.Design.Snaps.ObjectSnapPoint> FilterConnectedEndPoints(this IEnumerable<Vrf.Design.Snaps.ObjectSnapPoint> snapPoints, object target)
        {
            return snapPoints.Where(snapPoint => target != snapPoint.Owner)
                .Where(snapPoint => !(snapPoint is VrfSnapPoint &&((VrfSnapPoint)snapPoint).AvailableEndPoint != null && ((VrfSnapPoint)snapPoint).AvailableEndPoint.IsConnected));
        }
    }
}
