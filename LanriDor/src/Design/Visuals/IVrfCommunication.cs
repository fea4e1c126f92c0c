/*
 * A communication element exposes its colour, highlight state, point handler and segments; the
 * generic form adds its model and how segment lengths are shown.
 */
using System.Collections.Generic;
using System.Drawing;
using Vrf.Core;
using Vrf.Design;

namespace LanriDor.Design.Visuals
{
    /// <summary>
    /// Rhraní komunikačního prvku
    /// </summary>
    internal interface IVrfCommunication
    {
        Color Color { get; }
        bool Highlighted { get; }
        ICommunicationPoint CommunicationPoints { get; }
        /// <summary>
        /// Asks whether a point of the given type may be added at this location.
        /// </summary>
        bool CanCreateNewPoint(PointType pointType, Vrf.Point2D location, IViewport viewport);
        /// <summary>
        /// Each segment comes back as a pair of point models.
        /// </summary>
        IEnumerable<Vrf.Pair<CommunicationPointModel>> EnumerateSegments();
    }

    /// <summary>
    /// Rozhraní pro specifikaci kom. prvků v DDC systému.
    /// </summary>
    internal interface IVrfCommunication<out TModel> : IVrfVisual<TModel>, IVrfCommunication where TModel : IVrfCommunicationModel
    {
        /// <summary>
        /// Turns one segment's length into display text.
        /// </summary>
        string FormatSegmentInfo(double lenght);
    }
}
