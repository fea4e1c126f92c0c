/*
 * Ties a snap point on a communication visual to one of that communication's points, so the
 * drawing can tell which endpoint a snapped item would attach to and whether attaching is allowed.
 */
using System.Reflection;
using System.Windows.Forms;
using Vrf;
using Vrf.Core;
using Vrf.Design;
using Vrf.Design.Snaps;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using LanriDor.Design.Visuals;

namespace LanriDor.Design
{
    internal sealed class VrfSnapPoint : ObjectSnapPoint
    {
        public VrfSnapPoint(Drawing drawing, Point2D location, VrfCommunication owner, PropertyInfo property = null, CommunicationPointViewModelBase relatedPoint = null)
            : base(drawing, location, owner, property)
        {
            RelatedPoint = relatedPoint;
        }

        public VrfCommunication Owner
        {
            // The cast cannot fail, because the constructor only accepts a VrfCommunication owner.
            get { return (VrfCommunication)base.Owner; }
        }

        /// <summary>
        /// Null when the snap point was created without a related point; CanConnect is then false.
        /// </summary>
        internal CommunicationPointViewModelBase RelatedPoint { get; private set; }

        internal IEndPoint<ICommunicationViewModel, IItemViewModel> AvailableEndPoint
        {
            get
            {
                // Reports which endpoint of the owning communication this snap point stands for.
                // Null means it is not an endpoint.
                if (RelatedPoint == Owner.ViewModel.EndPoint1.CommunicationPoint)
                {
                    return Owner.ViewModel.EndPoint1;
                }
                // EndPoint1 is checked first, so if both endpoints hold the same communication
                // point, EndPoint1 is returned.
                if (RelatedPoint == Owner.ViewModel.EndPoint2.CommunicationPoint)
                {
                    return Owner.ViewModel.EndPoint2;
                }

                return null;
            }
        }

        internal bool CanConnect
        {
            // Only passive points accept a connection.
            get { return RelatedPoint != null && RelatedPoint.Type == PointType.Simple; }
        }
    }
}
