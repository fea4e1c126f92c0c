/*
 * Draws and hit-tests the points along a mounting communication, taking colour, highlight state
 * and scale from the owning MountingCommunication. GetRadius and GetPen turn a point's type and
 * end-point flag into a screen-space radius and pen, and both the hit-test and render paths reuse
 * them. A break point is handled as two circles, FirstPoint and SecondPoint: it is hit if either
 * circle is, and each circle is drawn with the break id plus optional elevation and length labels.
 * Other points are drawn as an elevation marker, a simple dot or a ball-valve symbol, chosen by
 * Type and by the view model's runtime class.
 */
using LanriDor.Design.Visuals.Mounting;
using Vrf;
using System.Drawing;
using Vrf.Core;
using Vrf.Presentation.ViewModels.Mounting;
using Vrf.Design;
using Rectangle = Vrf.Rectangle;


namespace LanriDor.Design.Visuals.Mounting
{
    sealed class CommunicationPoint
    {
        private readonly MountingCommunication _owner;

        public CommunicationPoint(MountingCommunication owner)
        {
            _owner = owner;
        }

        private MountingCommunication Owner
        {
            get { return _owner; }
        }

        /// <summary>
        /// The checks run in order, so a ball valve, elevation or break point gets 10 even when it
        /// is also an end point; only other end points get 7, and everything else gets 5.5.
        /// </summary>
        public double GetRadius(CommunicationPointViewModel model)
        {
            if (model.Type == PointType.BallValve)
            {
                return 10.0;
            }
            if ((model.Type == PointType.Elevation) || (model.Type == PointType.Break))
            {
                return 10.0;
            }
            if (model.IsEndPoint)
            {
                return 7.0;
            }
            return 5.5;
        }

        public Pen GetPen(CommunicationPointViewModel model)
        {
            // End points are drawn red whether or not the owner is highlighted, because this
            // override comes after the highlight choice.
            var color = Owner.Highlighted ? Color.Cyan : Owner.Color;
            
            if (model.IsEndPoint)
            {
                color = Color.Red;
            }
            return new Pen(color);
        }

        public bool HitTestCommunicationPoint(Point2D point, IViewport viewport, 
                                                     CommunicationPointViewModel model)
        {
            // A break point has no single location to test, so it is sent to the two-circle test
            // instead of using model.Location.
            BreakPointViewModel breakPoint = model as BreakPointViewModel;
            if (breakPoint != null)
            {
                return HitTest(point, viewport, breakPoint);
            }
            else
            {
                var radius = GetRadius(model);
                // The radius is passed through viewport.ToWorld before it is compared with the
                // world-space distance, so the hit area stays the same size on screen at any zoom.
                return (point.Distance(model.Location) <= viewport.ToWorld(radius));
            }
        }

        private bool HitTest(Point2D point, IViewport viewport, BreakPointViewModel model)
        {
            return (HitTestFirstPoint(point, viewport, model) || HitTestSecondPoint(point, viewport, model));
        }

        public bool HitTestFirstPoint(Point2D point, IViewport viewport, BreakPointViewModel model)
        {
            var radius = GetRadius(model);
            return (point.Distance(model.FirstPoint.Location) <= viewport.ToWorld(radius));
        }

        private bool HitTestSecondPoint(Point2D point, IViewport viewport, BreakPointViewModel model)
        {
            var radius = GetRadius(model);
            return (point.Distance(model.SecondPoint.Location) <= viewport.ToWorld(radius));
        }

        private void RenderBallValve(Graphics g, IViewport viewport, BallValveViewModel model)
        {
            var radius = GetRadius(model);
            var backgroundBrush = Brushes.White;
            var pen = Pens.Black;

            // Example: for radius 10 the symbol box is built from ToWorld(20), the circle's
            // diameter.
            var size = viewport.ToWorld(radius * 2.0);

            viewport.DrawFixedCircle(g, pen, backgroundBrush, model.Location, radius);

            // The box spans size/3 either side of the centre in X and size/6 in Y. The four lines
            // below join its corners crosswise, forming two triangles that meet at the centre.
            var triangle = new Rectangle(model.Location.X - size / 3.0, model.Location.Y - size / 6.0,
                                         size / 1.5, size / 3.0);
            viewport.DrawLine(g, pen, new Point2D(triangle.Left, triangle.Top), new Point2D(triangle.Right, triangle.Bottom));
            viewport.DrawLine(g, pen, new Point2D(triangle.Right, triangle.Bottom), new Point2D(triangle.Right, triangle.Top));
            viewport.DrawLine(g, pen, new Point2D(triangle.Right, triangle.Top), new Point2D(triangle.Left, triangle.Bottom));
            viewport.DrawLine(g, pen, new Point2D(triangle.Left, triangle.Bottom), new Point2D(triangle.Left, triangle.Top));
        }



        public void RenderCommunicationPoint(Graphics g, IViewport viewport, CommunicationPointViewModel model)
        {
            // Break points are drawn entirely by RenderBreakPoint and skip the circle drawing
            // below.
            if (model is BreakPointViewModel)
            {
                BreakPointViewModel breakPoint = model as BreakPointViewModel;
                RenderBreakPoint(g, viewport, breakPoint);
                return;
            }
            var pen = GetPen(model);
            var radius = GetRadius(model);
            if (model.Type == PointType.Elevation)
            {
                viewport.DrawFixedCircle(g, pen, Brushes.White, model.Location, radius);
                // scale is ToScreen(1.0), the screen length of one world unit, so radius / scale
                // turns the screen radius into world units. Example: radius 10 at scale 2 gives a
                // 10-unit square centred on the point.
                var scale = viewport.ToScreen(1.0);
                var rect = new Rectangle(model.Location.X - radius / scale, model.Location.Y - radius / scale, radius * 2.0 / scale, radius * 2.0 / scale);
                DrawElevationArrow(g, viewport, model.Elevation, Owner.TextColor, rect, radius, Owner.Drawing.SystemPart.Scale);
                // The vertical arrow runs through the circle's centre and stops a sixth of the
                // square's height short of the top and bottom edges.
                DrawVerticalArrow(g, viewport, pen, new Point2D(rect.Right - rect.Width/2.0, rect.Top + rect.Height/6.0), new Point2D(rect.Right - rect.Width / 2.0, rect.Bottom - rect.Height / 6.0));
            }
            if (model.Type == PointType.Simple)
            {
                if (!Owner.Highlighted)
                {
                    // Unhighlighted end points are outlined with a white fill, and other simple
                    // points are filled solid in the pen colour; when the owner is highlighted,
                    // both are filled blue.
                    Brush fill = model.IsEndPoint ? Brushes.White : new SolidBrush(pen.Color);
                    viewport.DrawFixedCircle(g, pen, fill, model.Location, radius);
                }
                else
                {
                    viewport.FillFixedCircle(g, Brushes.Blue, model.Location, radius);
                    
                }
            }
            // This test is on the view model's class, not on Type. A BallValveViewModel is drawn
            // here with its own black pen and radius.
            var ballValve = model as BallValveViewModel;
            if (ballValve != null)
            {
                RenderBallValve(g, viewport, ballValve);
                return;
            }
        }

        internal static void DrawElevationArrow(Graphics g, IViewport viewport, double elevationValue, Color color, Rectangle rect, double size, double scale)
        {
            var backgroundColor = Color.FromArgb(127, 255, 255, 255);
            var backgroundBrush = new SolidBrush(backgroundColor);
            // Text size comes from ToScreen(0.1 / scale) and is bounded by these 9 and 36 limits,
            // so the label stays readable at any zoom.
            var maxElevationSignSize = 36;
            var minElevationSignSize = 9;
            var rect1 = viewport.ToScreen(rect);
            // rect1 is the screen copy of rect, moved by twice size in X and 1.2 times size in Y.
            // It is passed to DrawFixedString along with the label.
            rect1.Location = rect1.Location.Add(size * 2, 1.2 * size);
            var brush = new SolidBrush(color);
            const double d = 0.1;
            var elevationSignSize = viewport.ToScreen(d / scale);
            elevationSignSize = elevationSignSize.Coerce(minElevationSignSize, maxElevationSignSize);
            // The label is anchored right of the square (1.3 widths from its left edge) and 15%
            // below its top. Example: " {0:N2}" formats 3.5 as " 3.50" with a leading space.
            var elevationPoint = new Point2D((rect.X + rect.Width * 1.3), rect.Top + (rect.Height * 0.15));
            
            viewport.DrawFixedString(g, string.Format(" {0:N2}", elevationValue), brush,
                                     elevationPoint, elevationSignSize, backgroundBrush, rect1);

            using (var pen = new Pen(color))
            {
                // The arrow starts at the label anchor and runs the text's height, converted back
                // to world units, in negative Y.
                DrawVerticalArrow(g, viewport, pen, elevationPoint,
                                  elevationPoint.Subtract(0.0, viewport.ToWorld(elevationSignSize)));
            }
        }

        private void RenderBreakPoint(Graphics g, IViewport viewport, BreakPointViewModel model)
        {
            DrawPoint(g, model, model.FirstPoint, viewport);
            DrawPoint(g, model, model.SecondPoint, viewport);
        }

        private void DrawPoint(Graphics g, BreakPointViewModel model, 
                                CommunicationPointViewModel point, IViewport viewport)
        {
            Pen pen;
            // An end of the owning communication that is not connected is drawn red. Every other
            // circle uses the normal highlight or owner colour.
            if ((point == model.Owner.StartPoint && !model.Owner.IsStartPointConnected) ||
                (point == model.Owner.EndPoint && !model.Owner.IsEndPointConnected))
            {
                pen = Pens.Red;
            }
            else
            {
                pen = GetPen(model);
            }
            
            var brush = new SolidBrush(pen.Color);
            var point2D = point.Location;
            // GetRadius(model) is used for both circles, and a break point always gets radius 10.
            var radius = GetRadius(model);
            viewport.DrawFixedCircle(g, pen, Brushes.White, point2D, radius);
            // The break id is centred in the circle at two thirds of the radius.
            viewport.DrawFixedString(g, model.Id, radius/1.5, brush, point2D, 
                                     new StringFormat
                                         {
                                             Alignment = StringAlignment.Center,
                                             LineAlignment = StringAlignment.Center
                                         });

            var scale = viewport.ToScreen(1.0);
        
            // This square sits 1.2 radii above the point instead of 1, so labels placed relative
            // to it clear the id text.
            var rect = new Rectangle(point2D.X - radius / scale, point2D.Y - radius * 1.2 / scale,
                                     radius * 2.0 / scale, radius * 2.0 / scale);
            // The elevation label appears only when the elevation is not within epsilon of zero.
            // The length label below follows the same rule.
            if (!MathUtils.IsWithinEpsilon(point.Elevation))
            {
                DrawElevationArrow(g, viewport, point.Elevation, Owner.TextColor, rect, radius, Owner.Drawing.SystemPart.Scale);
            }

            if (!MathUtils.IsWithinEpsilon(model.Length))
            {
                var stringFormat = new StringFormat
                                       {
                                           Alignment = StringAlignment.Center,
                                           LineAlignment = StringAlignment.Center
                                       };
                var backgroundColor = Color.FromArgb(127, 255, 255, 255);
                var backgroundBrush = new SolidBrush(backgroundColor);
                var elevationSignSize = viewport.ToScreen(0.1 / Owner.Drawing.SystemPart.Scale);
                var maxElevationSignSize = 36;
                var minElevationSignSize = 9;
                if (elevationSignSize > maxElevationSignSize)
                {
                    elevationSignSize = maxElevationSignSize;
                }
                if (elevationSignSize < minElevationSignSize)
                {
                    elevationSignSize = minElevationSignSize;
                }
                var rect1 = viewport.ToScreen(rect);
                rect1.Location = rect1.Location.Add(0, 1.8 * radius);
                var brush1 = new SolidBrush(Owner.TextColor);
                var size = viewport.DrawFixedString(g, string.Format(" {0:N2}", model.Length), brush1,
                                         new Point2D(rect.X + rect.Width/2.0, rect.Top - rect.Height/3.0),
                                         elevationSignSize, backgroundBrush, stringFormat, rect1);
                var pen1 = new Pen(Owner.TextColor);
                // The arrow's Y comes from the drawn string's bounds, converted back to world
                // units, plus a fifth of the square's width.
                var top = viewport.ToWorld(size).Top + (rect.Right - rect.Left) / 5.0;
                DrawHorizontalArrow(g, viewport, pen1, new Point2D(rect.Left, top),
                                  new Point2D(rect.Right, top));
            }
        }

        private static void DrawVerticalArrow(Graphics g, IViewport viewport, Pen pen, Point2D point1, Point2D point2)
        {
            // The arrow has heads at both ends, each height/4 long and height/6 to each side.
            // Example: from Y 0 to Y 12 each head is 3 long and 2 wide. The heads point outward
            // for either sign of height, because top1 changes sign with it.
            var height = point2.Y - point1.Y;
            var top1 = height/4.0;
            var left1 = height/6.0;
            viewport.DrawLine(g, pen, point1, point2);
            viewport.DrawLine(g, pen, point1.X - left1, point1.Y + top1, point1.X, point1.Y);
            viewport.DrawLine(g, pen, point1.X + left1, point1.Y + top1, point1.X, point1.Y);
            viewport.DrawLine(g, pen, point2.X - left1, point2.Y - top1, point2.X, point2.Y);
            viewport.DrawLine(g, pen, point2.X + left1, point2.Y - top1, point2.X, point2.Y);
        }

        private static void DrawHorizontalArrow(Graphics g, IViewport viewport, Pen pen, Point2D point1, Point2D point2)
        {
            // Same shape as the vertical arrow, but turned on its side: heads are width/6 long and
            // width/8 to each side.
            var width = point2.X - point1.X;
            var top1 = width / 8.0;
            var left1 = width / 6.0;
            viewport.DrawLine(g, pen, point1, point2);
            viewport.DrawLine(g, pen, point1.X + left1, point1.Y + top1, point1.X, point1.Y);
            viewport.DrawLine(g, pen, point1.X + left1, point1.Y - top1, point1.X, point1.Y);
            viewport.DrawLine(g, pen, point2.X - left1, point2.Y + top1, point2.X, point2.Y);
            viewport.DrawLine(g, pen, point2.X - left1, point2.Y - top1, point2.X, point2.Y);
        }
    }
}
