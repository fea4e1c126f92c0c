/*
 * Base for objects that draw and hit-test the points of a communication owned by another visual,
 * leaving the drawing and the radius to subclasses.
 */
using System.Drawing;
using Vrf;
using Vrf.Core;
using Vrf.Design;

namespace LanriDor.Design.Visuals
{
    internal abstract class CommunicationPointBase : ICommunicationPoint
    {
        private readonly IVrfCommunication _owner;

        public abstract void RenderCommunicationPoint(Graphics g, IViewport viewport, CommunicationPointModel model);

        public abstract double GetRadius(CommunicationPointModel endPoint);

        protected CommunicationPointBase(IVrfCommunication owner)
        {
            _owner = owner;
        }

        public virtual bool HitTestCommunicationPoint(Point2D worldPoint, IViewport viewport, CommunicationPointModel model)
        {
            double radius = GetRadius(model);
            // The radius is converted through viewport.ToWorld before it is compared with the
            // world-space distance, so the clickable area follows the viewport.
            return MathExtensions.Distance(model.Location, worldPoint) <= viewport.ToWorld(radius);
        }

        public virtual Pen GetPen(CommunicationPointModel model)
        {
            var color = Owner.Highlighted ? Color.Cyan : Owner.Color;
            // An end point is red whether or not the owner is highlighted; a new Pen is created on
            // every call.
            if (model.IsEndPoint) color = Color.Red;
            return new Pen(color, 1);
        }

        public virtual bool HitTestFirstPoint(Point2D worldPoint, IViewport viewport, BreakPointModel breakPoint)
        {
            return false;
        }

        protected IVrfCommunication<IVrfCommunicationModel> Owner
        {
            // The cast throws if the owner given to the constructor does not implement the generic
            // interface.
            get { return (IVrfCommunication<IVrfCommunicationModel>)_owner; }
        }
    }
}
