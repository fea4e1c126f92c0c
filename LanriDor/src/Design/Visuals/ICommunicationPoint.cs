/*
 * Route points are hit-tested, drawn, sized and given a pen, with each call given the point's
 * model and, for screen work, the viewport.
 */
using System.Drawing;
using Vrf.Core;
using Vrf.Design;

namespace LanriDor.Design.Visuals
{
    /// <summary>
    /// Rozhraní prvku na trase (BreakPoint, Termination)
    /// </summary>
    internal interface ICommunicationPoint
    {
        bool HitTestCommunicationPoint(Vrf.Point2D worldPoint, IViewport viewport, CommunicationPointModel model);
        void RenderCommunicationPoint(Graphics g, IViewport viewport, CommunicationPointModel model);
        
        double GetRadius(CommunicationPointModel endPoint);
        Pen GetPen(CommunicationPointModel communicationPoint);
        /// <summary>
        /// Unlike the other hit test, this one takes a BreakPointModel.
        /// </summary>
        bool HitTestFirstPoint(Vrf.Point2D worldPoint, IViewport viewport, BreakPointModel breakPoint);
    }
}
