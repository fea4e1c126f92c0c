/*
 * Turns a DXF hatch into a filled visual. The constructor converts each boundary path into one
 * figure of a single GraphicsPath and caches its bounds. Line edges are added directly, arc and
 * elliptic edges go through the arc and ellipse visuals' AddToPath helpers, splines are sampled
 * into lines, and polyline data is added segment by segment. Each render creates a brush from the
 * pattern or fill type, fills the path and disposes the brush.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using Vrf;
using Vrf.Design;
using Vrf.Dxf;
using Vrf.Dxf.Entities;
using Vrf.Dxf.Tables;
using HatchStyle = System.Drawing.Drawing2D.HatchStyle;

namespace LanriDor.Design.Visuals.DxfVisuals
{
  internal sealed class DxfHatch : DxfVisual<Hatch>
  {
    private readonly GraphicsPath _path;

    private readonly RectangleF _pathBounds;

    public DxfHatch(MountingDrawing drawing, DxfLayer layer, Hatch model) :
      base(drawing, layer, model)
    {
      _path = new GraphicsPath();
      
      // Each boundary path gets its own figure, which is closed only after both its edges and its
      // polyline data have been added.
      foreach (BoundaryPath boundaryPath in Model.BoundaryPath)
      {
        _path.StartFigure();

        if (boundaryPath.Edges != null)
        {
          foreach (Edge edge in boundaryPath.Edges)
          {
            if (edge is LineEdge)
            {
              LineEdge lineEdge = (LineEdge)edge;
              _path.AddLine((PointF)lineEdge.Start, (PointF)lineEdge.End);
            }
            else if(edge is CircularArcEdge)
            {
              CircularArcEdge arcEdge = (CircularArcEdge) edge;
              bool isCounterclockwise = arcEdge.IsCounterclockwise != 0;

              DxfArc.AddToPath(_path, (PointF)arcEdge.Center, (float)arcEdge.Radius, 
                (float)arcEdge.StartAngle, (float)arcEdge.EndAngle, isCounterclockwise);
            }
            else if (edge is EllipticArcEdge)
            {
              EllipticArcEdge ellipticArcEdge = (EllipticArcEdge) edge;
              bool isCounterclockwise = ellipticArcEdge.IsCounterclockwise != 0;
              
              DxfEllipse.AddToPath(_path, (PointF)ellipticArcEdge.Center, (PointF)ellipticArcEdge.EndpointOfMajorAxis,
                (float)ellipticArcEdge.MinorAxisLength, (float)ellipticArcEdge.StartAngle, 
                (float)ellipticArcEdge.EndAngle, isCounterclockwise);
            }
            else if (edge is SplineEdge)
            {
              SplineEdge spline = (SplineEdge) edge;
              // A knot span above 500 is sampled every 1.0 instead of every 0.1, which limits the
              // point count. Knots must be non-empty.
              double step = (spline.Knots.Last() - spline.Knots.First()) > 500 ? 1.0 : 0.1;

              // Aggregate acts as a pairwise walk: each call adds a line from the previous point
              // and passes the current one on. n points therefore give n − 1 lines, and an empty
              // sequence makes Aggregate throw.
              MathUtils.Spline.ComputePoints(step, spline.Knots, spline.GetControlPoints(), 
                (short) spline.Degree).Aggregate((Point2D point1, Point2D point2) => {_path.AddLine((PointF)point1, (PointF)point2); return point2;});
            }
          }
        }

        PolylineBoundary polylineData = boundaryPath.PolylineBoundaryData;
        if (polylineData != null)
        {
          // Vertices must be non-empty. The loop first meets the first vertex itself and skips it,
          // so each later vertex adds one segment from its predecessor.
          PolylineBoundaryVertex previousVertex = polylineData.Vertices.First();
          
          foreach (PolylineBoundaryVertex vertex in polylineData.Vertices)
          {
            if (previousVertex != vertex) 
            {
              DxfLWPolyline.Segment.Create(previousVertex, vertex).AddToPath(_path);
              previousVertex = vertex;
            }
          }

          // The closing segment is added only when the ends lie at different locations, which
          // avoids a zero-length segment.
          if(polylineData.IsClosedFlag == 1)
          {            
            PolylineBoundaryVertex firstVertex = polylineData.Vertices.First();
            PolylineBoundaryVertex lastVertex = polylineData.Vertices.Last();
            
            if (!MathUtils.Equals(firstVertex.Location, lastVertex.Location)) 
            {
              DxfLWPolyline.Segment.Create(lastVertex, firstVertex).AddToPath(_path);
            }
          }
        }
        
        _path.CloseFigure();
      }
      
      _pathBounds = _path.GetBounds();
    }

    public override bool IsVisible
    {
      get
      {
        // Any boundary path with the Outermost flag hides the whole hatch; a hatch with no
        // boundary paths stays visible.
        return !Model.BoundaryPath.Any(path => (path.Type & BoundaryPathType.Outermost) == BoundaryPathType.Outermost);
      }
    }

    public override IEnumerable<Point2D> GetBoundingPoints()
    {
      Point2D firstPoint = _pathBounds.Location;
      return new[]
               {firstPoint, firstPoint.Add(_pathBounds.Width, 0), firstPoint.Add(_pathBounds.Width, _pathBounds.Height), firstPoint.Add(0, _pathBounds.Height)};
    }

    protected override void DoRender(Graphics g, IViewport viewport,
                                     LayerRecord layer, DxfStyle blockStyle)
    {
      using (Brush brush = GetBrush(layer, blockStyle))
      {
        viewport.FillPath(g, _path, brush);
      }
    }

    /// <summary>
    /// A single pattern gives a hatch brush; otherwise HatchType picks a solid or gradient fill,
    /// with a solid brush as the fallback. The transparent background lets the area between hatch
    /// lines show through.
    /// </summary>
    private Brush GetBrush(LayerRecord layer, DxfStyle blockStyle)
    {
      Color foreground = GetColor(layer, blockStyle);
      foreground = Color.FromArgb(GetTransparency(layer, blockStyle), foreground);

      Color background = Color.Transparent;
      
      if (Model.Patterns != null && Model.Patterns.Count == 1)
      {
        if (Model.Patterns[0].DashLeghts.Count == 0)
        {
          // An angle of 0 or 180 maps to Horizontal, 45 to DiagonalCross, 90 to Vertical and 135
          // to BackwardDiagonal. Any other angle, and any pattern with dash lengths, gets Cross.
          HatchStyle hatchStyle = HatchStyle.Cross;
                
          Pattern pattern = Model.Patterns[0];
          if (MathUtils.Equals(pattern.LineAngle, 0))
          {
            hatchStyle = HatchStyle.Horizontal;
          }
          else if (MathUtils.Equals(pattern.LineAngle, 45))
          {
            hatchStyle = HatchStyle.DiagonalCross;
          }
          else if (MathUtils.Equals(pattern.LineAngle, 90))
          {
            hatchStyle = HatchStyle.Vertical;
          }
          else if (MathUtils.Equals(pattern.LineAngle, 135))
          {
            hatchStyle = HatchStyle.BackwardDiagonal;
          }
          else if (MathUtils.Equals(pattern.LineAngle, 180))
          {
            hatchStyle = HatchStyle.Horizontal;
          }
          return new HatchBrush(hatchStyle, foreground, background);
        }
        return new HatchBrush(HatchStyle.Cross, foreground, background);

      }

      if (Model.HatchType != null)
      {
        if (Model.HatchType.SolidHatchGradient == HatchGradient.Solid)
        {
          return new SolidBrush(foreground);
        }
        else if (Model.HatchType.SolidHatchGradient == HatchGradient.Gradient)
        {
          RectangleF bounds = (RectangleF)_path.PathPoints.GetBounds();

          // Both colors are replaced by the first two gradient ACI colors, so the transparency
          // applied above does not reach gradients.
          foreground = DxfColor.FromACI(Model.HatchType.GradientColors[0].Color);
          background = DxfColor.FromACI(Model.HatchType.GradientColors[1].Color);
          switch (Model.HatchType.HatchString)
          {
            case "LINEAR":
              return new LinearGradientBrush(bounds, foreground, background, (float) Model.HatchType.RotationAngleForGradients);
              
            case "CYLINDER":
              LinearGradientBrush cylinderBrush = new LinearGradientBrush(bounds, foreground, background, (float) Model.HatchType.RotationAngleForGradients);
              // A triangular blend with focus 0.5 puts the end color in the middle and the start
              // color at both edges; INVCYLINDER swaps the two colors.
              cylinderBrush.SetBlendTriangularShape(0.5f);
              return cylinderBrush;

            case "INVCYLINDER":
              LinearGradientBrush invCylinderBrush = new LinearGradientBrush(bounds, background, foreground, (float) Model.HatchType.RotationAngleForGradients);
              invCylinderBrush.SetBlendTriangularShape(0.5f);
              return invCylinderBrush;
              
            case "SPHERICAL":
            case "HEMISPHERICAL":
            case "CURVED":
              // The center color fills the middle of the bounds and fades to the surround color at
              // the edges. Hatch strings not listed fall through to the final solid brush.
              using(GraphicsPath path = new GraphicsPath())
              {
                path.AddRectangle(bounds);

                return new PathGradientBrush(path) 
                       { 
                         SurroundColors = new[] { foreground }, 
                         CenterColor = background
                       };
              }

            case "INVSPHERICAL":
            case "INVHEMISPHERICAL":
            case "INVCURVED":
              using(GraphicsPath path = new GraphicsPath())
              {
                path.AddRectangle(bounds);

                return new PathGradientBrush(path)
                       { 
                         SurroundColors = new[] { background }, 
                         CenterColor = foreground
                       };
              }
          }
        }
      }

      return new SolidBrush(foreground);
    }
  }
}
