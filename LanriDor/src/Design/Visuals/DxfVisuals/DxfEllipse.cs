/*
 * Wraps a DXF ellipse entity as a drawing visual. The constructor works out, once, the
 * axis-aligned bounding rectangle, the major-axis rotation, the arc's start and sweep angles and
 * eight rotated bounding points, and rendering and snapping read these cached values. Snapping
 * tries a line intersection first, then (for arcs) the start and end points, then the nearest
 * point on the curve, and falls back to the base class last. The static AddToPath builds the same
 * shape into a GraphicsPath for other visuals, such as hatch boundaries with elliptic edges.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using Vrf;
using Vrf.Design;
using Vrf.Design.Snaps;
using Vrf.Dxf.Entities;
using Vrf.Dxf.Tables;
using Rectangle = Vrf.Rectangle;

namespace LanriDor.Design.Visuals.DxfVisuals
{
  internal sealed class DxfEllipse: DxfVisual<Ellipse>
  {
    private readonly Rectangle _boundingBox;
    private readonly Point2D _center;
    private readonly bool _isFullEllipse;
    private readonly double _angle;
    private readonly double _startAngle;
    private readonly double _sweepAngle;
    /// <summary>
    /// Materialised with ToArray in the constructor, so GetBoundingPoints returns the same eight
    /// points on every call without rotating them again.
    /// </summary>
    private readonly IEnumerable<Point2D> _boundingPoints;

    public DxfEllipse(MountingDrawing drawing, DxfLayer layer, Ellipse model):
      base(drawing, layer, model)
    {      
      _center = (Point2D)Model.Center;
      Point2D endOfMajorAxis = (Point2D)Model.EndPointOfMajorAxis;

      _boundingBox = GetBoundingBox(_center, endOfMajorAxis, Model.MinorToMajorAxisRatio);
      // The DXF major-axis endpoint is relative to the center, so it is added to the center before
      // the angle is measured; this angle rotates the axis-aligned box into place.
      _angle = MathUtils.GetAngle(_center, _center.Add(endOfMajorAxis));
      
      // A full ellipse is detected when the start and end parameters differ by 2π, e.g. 0
      // and 2π; start and sweep angles then stay at zero.
      if (MathUtils.Equals(Math.Abs(Model.EndParameter - Model.StartParameter), 2 * Math.PI)) 
      {
        _isFullEllipse = true;
      }
      else
      {
        // Start and end parameters are curve parameters, not polar angles, so they are converted
        // to angles using the axis ratio and then turned into degrees.
        _startAngle = MathUtils.EllipseParamToAngle(Model.StartParameter, Model.MinorToMajorAxisRatio).ToDegrees();
        double endAngle = MathUtils.EllipseParamToAngle(Model.EndParameter, Model.MinorToMajorAxisRatio).ToDegrees();
        _sweepAngle = GetSweepAngle(_startAngle, endAngle, null);
      }

      // Must run after _center and _angle are set, because CalculateBoundingPoints rotates by the
      // Center and Angle properties rather than by its arguments.
      _boundingPoints = CalculateBoundingPoints(_center, endOfMajorAxis, model.MinorToMajorAxisRatio).ToArray();
    }

    public double Angle { get { return _angle; } }
    public bool IsFullEllipse { get { return _isFullEllipse; } }
    public double StartAngle { get { return _startAngle; } }
    public double SweepAngle { get { return _sweepAngle; } }
    
    public Rectangle BoundRectangle { get { return _boundingBox; } }
    public Point2D Center { get {return _center;} }
    
    public override IEnumerable<Point2D> GetBoundingPoints()
    {
      return _boundingPoints;
    }

    protected override ObjectSnapPoint GetSnapPointCore(Point2D worldPoint, Pair<Point2D>? worldLine, double snapDistance)
    {
      ObjectSnapPoint snapPoint = IsFullEllipse
                              ? GetEllipseSnapPoint(worldPoint, worldLine, snapDistance)
                              : GetEllipticalArcSnapPoint(worldPoint, worldLine, snapDistance);

      if (snapPoint != null) 
        return snapPoint;

      return base.GetSnapPointCore(worldPoint, worldLine, snapDistance);
    }

    protected override void DoRender(Graphics g, IViewport viewport,
                                     LayerRecord layer, DxfStyle blockStyle)
    {
      Pen pen = GetPen(layer, blockStyle);
      viewport.DrawEllipse(g, pen, 
        Center, BoundRectangle, StartAngle, SweepAngle, IsFullEllipse, Angle);
    }
    
    /// <summary>
    /// Lays the ellipse or arc out axis-aligned in a temporary path, then rotates that path about
    /// the center by the major-axis angle (in degrees, as Matrix.RotateAt expects). It appends the
    /// result with connect set to true, so the shape joins the figure already open in path.
    /// </summary>
    internal static void AddToPath(GraphicsPath path, Point2D center, Point2D endPointOfMajorAxis, 
      double minorToMajorAxisRatio, double startAngle, double endAngle, bool isCounterclockwise)
    {
      Rectangle boundingRectangle = GetBoundingBox(center, endPointOfMajorAxis, minorToMajorAxisRatio);

      using(GraphicsPath internalPath = new GraphicsPath())
      {
        // A start and end that differ by 360 degrees are treated as a closed ellipse rather than
        // an arc.
        if (MathUtils.Equals(Math.Abs(endAngle - startAngle), 360))
        {
          internalPath.AddEllipse((RectangleF)boundingRectangle);
        }
        else
        {
          double sweepAngle = GetSweepAngle(startAngle, endAngle, isCounterclockwise);
          // The sweep is computed from the unadjusted start angle, so the start may only be
          // adjusted for direction after that.
          startAngle = GetAngle(startAngle, isCounterclockwise);
          internalPath.AddArc((RectangleF)boundingRectangle, (float) startAngle, (float) sweepAngle);
        }

        using(Matrix matrix = new Matrix())
        {
          double angle = MathUtils.GetAngle(center, center.Add(endPointOfMajorAxis));
          matrix.RotateAt((float)angle, (PointF)center);
          internalPath.Transform(matrix);
        }
        path.AddPath(internalPath, true);
      }
    }
    
    /// <summary>
    /// Builds the unrotated box. For center (10, 20), endpoint (3, −4) and ratio 0.5, the semiaxes
    /// are 5 and 2.5, which gives x 5, y 17.5, width 10 and height 5.
    /// </summary>
    private static Rectangle GetBoundingBox(Point2D center, Point2D endPointOfMajorAxis, double minorToMajorAxisRatio)
    {
      Point2D endOfMajorAxis = new Point2D(Math.Abs(endPointOfMajorAxis.X) + center.X, Math.Abs(endPointOfMajorAxis.Y) + center.Y);
      double semimajorAxisLength = MathExtensions.Distance(center, endOfMajorAxis);
      double semiminorAxisLength = semimajorAxisLength*minorToMajorAxisRatio;
      return new Rectangle(center.X - semimajorAxisLength, center.Y - semiminorAxisLength,
                           semimajorAxisLength*2.0, semiminorAxisLength*2.0);
    }
    
    /// <summary>
    /// Returns the four axis vertices and the four ends of the two latera recta (the points above
    /// and below each focus), all rotated about Center. a − a1 equals a·e, the focal distance, and
    /// a2 equals b²/a. For a = 5 and ratio 0.6 this gives b = 3, e = 0.8, a1 = 1 and a2 = 1.8, so
    /// the points are (cx ± 4, cy ± 1.8), (cx ± 5, cy) and (cx, cy ± 3).
    /// </summary>
    private IEnumerable<Point2D> CalculateBoundingPoints(Point2D center, Point2D endPointOfMajorAxis, 
                                           double minorToMajorAxisRatio)
    {
      Point2D endOfMajorAxis = new Point2D(Math.Abs(endPointOfMajorAxis.X) + center.X, Math.Abs(endPointOfMajorAxis.Y) + center.Y);      
      double semimajorAxisLength = MathExtensions.Distance(center, endOfMajorAxis);
      double semiminorAxisLength = semimajorAxisLength*minorToMajorAxisRatio;
      double eccentricity = Math.Sqrt(1.0 - (semiminorAxisLength * semiminorAxisLength)/(semimajorAxisLength * semimajorAxisLength));
      double a1 = semimajorAxisLength * (1.0 - eccentricity);
      double a2 = semimajorAxisLength * (1.0 - eccentricity * eccentricity);

      Point2D[] points = 
      {
          new Point2D(center.X + semimajorAxisLength - a1, center.Y - a2),
          new Point2D(center.X - semimajorAxisLength + a1, center.Y - a2), 
          new Point2D(center.X + semimajorAxisLength - a1, center.Y + a2), 
          new Point2D(center.X - semimajorAxisLength + a1, center.Y + a2),
          Center.Add(new Point2D(semimajorAxisLength, 0)), Center.Add(new Point2D(0, semiminorAxisLength)),
          Center.Subtract(new Point2D(semimajorAxisLength, 0)), Center.Subtract(new Point2D(0, semiminorAxisLength)) 
      };

      return MathUtils.RotatePoints(Center, points, Angle);
    }
    
    /// <summary>
    /// An intersection with worldLine within snapDistance wins over the nearest curve point. The
    /// radii are halves of the cached box. Returns null when neither point is close enough.
    /// </summary>
    private ObjectSnapPoint GetEllipseSnapPoint(Point2D worldPoint, Pair<Point2D>? worldLine, double snapDistance)
    {
      double xRadius = BoundRectangle.Width/2;
      double yRadius = BoundRectangle.Height / 2;

      if (worldLine != null)
      {
        Pair<Point2D> intersectionPoints = MathUtils.GetIntersectionOfEllipseAndLine(Center, xRadius, yRadius, Angle, worldLine.Value);
        
        Point2D intersectionPoint = MathUtils.GetNearestPoint(intersectionPoints.ToArray(), worldPoint);
        if (intersectionPoint.Exists() && MathExtensions.Distance(intersectionPoint, worldPoint) <= snapDistance)
          return new ObjectIntersectionSnapPoint(Drawing, intersectionPoint, this);
      }
      
      Point2D nearestPoint = MathUtils.GetNearestEllipsePoint(Center, xRadius, yRadius, Angle, worldPoint);
      if (nearestPoint.Exists() && MathExtensions.Distance(worldPoint, nearestPoint) <= snapDistance)
        return new ObjectSnapPoint(Drawing, nearestPoint, this);

      return null;
    }

    /// <summary>
    /// Priority is a line intersection on the arc, then the start point, then the end point, then
    /// the nearest arc point; the first one within snapDistance is returned.
    /// </summary>
    private ObjectSnapPoint GetEllipticalArcSnapPoint(Point2D worldPoint, Pair<Point2D>? worldLine, double snapDistance)
    {
      double xRadius = BoundRectangle.Width/2;
      double yRadius = BoundRectangle.Height/2;

      if (worldLine != null)
      {
        Pair<Point2D> intersectionPoints = MathUtils.GetIntersectionOfEllipticalArcAndLine(
          Center, xRadius, yRadius, Angle, StartAngle, SweepAngle, worldLine.Value);

        Point2D intPoint = MathUtils.GetNearestPoint(intersectionPoints.ToArray(), worldPoint);
        if (intPoint.Exists() && MathExtensions.Distance(intPoint, worldPoint) <= snapDistance)
          return new ObjectIntersectionSnapPoint(Drawing, intPoint, this);
      }

      //Start point
      Point2D snapPoint = MathUtils.GetEllipsePoint(Center, xRadius, yRadius, (float)Model.StartParameter, Angle);
      if (snapPoint.Exists() && MathExtensions.Distance(snapPoint, worldPoint) <= snapDistance)
        return new ObjectSnapPoint(Drawing, snapPoint, this);

      //End point
      snapPoint = MathUtils.GetEllipsePoint(Center, xRadius, yRadius, (float)Model.EndParameter, Angle);
      if (snapPoint.Exists() && MathExtensions.Distance(snapPoint, worldPoint) <= snapDistance)
        return new ObjectSnapPoint(Drawing, snapPoint, this);

      // The endpoints above come from the raw DXF parameters, but this search is bounded by the
      // converted StartAngle and SweepAngle.
      Point2D point = MathUtils.GetNearestEllipticalArcPoint(
        Center, xRadius, yRadius, Angle, StartAngle, SweepAngle, worldPoint);

      if (point.Exists() && MathExtensions.Distance(worldPoint, point) <= snapDistance)
        return new ObjectSnapPoint(Drawing, point, this);

      return null;
    }
  }
}
