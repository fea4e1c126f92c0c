/*
 * Gives the markers on a principle communication their size, pen color and hit test. The base
 * radius is a quarter of the drawing's minor grid step. It is read once in the constructor, so a
 * point keeps that size for its lifetime.
 */
using System;
using System.Drawing;
using Vrf;
using Vrf.Core;
using Vrf.Design;
using Vrf.Presentation.ViewModels.Principle;

namespace LanriDor.Design.Visuals.Principle
{
  internal class CommunicationPoint
  {
    private readonly PrincipleCommunication _owner;
    private readonly double _radius;

    public CommunicationPoint(PrincipleCommunication owner)
    {
      _owner = owner;
      var drawing = (PrincipleDrawing) (owner.Drawing);
      _radius = drawing.System.MinorGridStep / 4.0;
    }

    public virtual Pen GetPen(CommunicationPointViewModel model)
    {
      Color color = Owner.Highlighted ? Color.Cyan : Owner.Color;
      // End points are red whatever the highlight state, because this assignment overrides the
      // cyan or owner color chosen above.
      if (model.IsEndPoint)
      {
        color = Color.Red;
      }
      return new Pen(color);
    }

    public bool HitTestCommunicationPoint(Point2D worldPoint, IViewport viewport, CommunicationPointViewModel model)
    {
      double radius = GetRadius(model);
      // Clicks count up to 1.2 times the radius. With a minor grid step of 20, a simple point has
      // radius 5 and is hit within 6 world units.
      return ((Point2D) model.Location).Distance(worldPoint) <= radius*1.2;
    }

    public double GetRadius(CommunicationPointViewModel model)
    {
      // A null model falls back to the simple radius, and every other point type is drawn at
      // double size.
      if (model == null || (model.Type == PointType.Simple))
        return _radius;
      else
        return _radius*2;
    }

    public void RenderCommunicationPoint(Graphics g, IViewport viewport, CommunicationPointViewModel model)
    {
    }

    private PrincipleCommunication Owner
    {
      get { return _owner; }
    }
  }
}
