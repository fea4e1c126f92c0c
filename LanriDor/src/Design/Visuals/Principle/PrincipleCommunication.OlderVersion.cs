/*
 * Draws and edits a communication line on a principle drawing as a chain of grid-snapped points.
 * Points added through this class are snapped to the drawing's minor grid before the model stores
 * them. Activate attaches two adorners that track the start and end points and show while those
 * ends are unconnected. Rendering shows the total length at the middle segment, and RenderSegments
 * draws axis-aligned segments pulled back from interior points so that round bends and valve
 * symbols drawn by RenderCommunicationPoint fit into the gaps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using Vrf;
using Vrf.Core;
using Vrf.Design;

using LanriDor.Design.Adorners;

namespace LanriDor.Design.Visuals.Principle
{
    internal abstract class PrincipleCommunication<TModel> : VrfCommunication<TModel>, IGridObject
        where TModel : IVrfCommunicationModel
    {
        private readonly ICommunicationPoint _communicationPoints;

        protected PrincipleCommunication(PrincipleDrawing drawing, Vrf.Design.Drawing.Layer layer, TModel model)
            : base(drawing, layer, model)
        {
            _communicationPoints = new CommunicationPoint(this);
        }

        public override void Activate()
        {
            base.Activate();

            // The location and visibility delegates read the model each time they are called, so
            // the adorners follow moved or reconnected ends without being rebuilt.
            UnconnectedEndPoint = new UnconnectedPoint(Drawing, AdornerKeys.UnconnectedEndPoint,
                delegate(IViewport viewport) { return Model.EndPoint.Location; },
                false,
                delegate { return !Model.EndPointConnection.IsConnected; });
            UnconnectedStartPoint = new UnconnectedPoint(Drawing, AdornerKeys.UnconnectedStartPoint,
                delegate(IViewport viewport) { return Model.StartPoint.Location; },
                false,
                delegate { return !Model.StartPointConnection.IsConnected; });
            Vrf.Design.Adorners.AdornersManager.AddAdorner(this, UnconnectedEndPoint, true);
            Vrf.Design.Adorners.AdornersManager.AddAdorner(this, UnconnectedStartPoint, true);
        }

        public override ICommunicationPoint CommunicationPoints
        {
            get { return _communicationPoints; }
        }

        public new PrincipleDrawing Drawing
        {
            get { return (PrincipleDrawing)base.Drawing; }
        }

        public IEnumerable<Point2D> GetOccupiedPoints()
        {
            // Hands the point locations and the minor grid step to EnumeratePointsOnGrid to meet
            // the IGridObject contract.
            return Model.Points.Select(point => point.Location).EnumeratePointsOnGrid(Drawing.MinorGridStep);
        }

        public override void AddPointFirst(CommunicationPointModel communicationPoint)
        {
            // Snapping here, before the model sees the point, keeps every point added through
            // these three methods on the minor grid.
            communicationPoint.Location = Drawing.SnapToMinorGrid(communicationPoint.Location);
            Model.AddPointFirst(communicationPoint);
        }

        public override void AddPointLast(CommunicationPointModel communicationPoint)
        {
            communicationPoint.Location = Drawing.SnapToMinorGrid(communicationPoint.Location);
            Model.AddPointLast(communicationPoint);
        }

        public override void InsertPointBefore(CommunicationPointModel communicationPoint, CommunicationPointModel beforePoint)
        {
            communicationPoint.Location = Drawing.SnapToMinorGrid(communicationPoint.Location);
            Model.InsertPointBefore(communicationPoint, beforePoint);
        }

        public override string FormatSegmentInfo(double lenght)
        {
            // N2 gives two decimals with the current culture's group separators, so 1234.5 prints
            // as 1,234.50 under an English culture.
            return String.Format("{0:N2}", lenght);
        }

        protected override float PenSize
        {
            get
            {
                float result = Selected ? 3 : 1;

                return result;
            }
        }

        protected Color ZeroLengthColor
        {
            get { return Color.Magenta; }
        }

        protected bool HighlightZeroLength
        {
            get
            {
                // Needs both the system setting and a length that MathUtils.Equals judges equal to
                // zero.
                return this.System.HighlightZeroLengthCommunication &&
                       MathUtils.Equals(Model.Length, 0d);
            }
        }

        protected override void RenderVisual(Graphics g, IViewport viewport)
        {
            base.RenderVisual(g, viewport);

            String info = FormatSegmentInfo(Model.Length);
            if (Model.Points.Count > 1)
            {
                // Picks the segment for the label: with 2 or 3 points it is segment 0–1, and with
                // 4 or 5 points it is segment 1–2.
                var middleIndex = Model.Points.Count / 2 - 1;
                var segmentPoint1 = Model.Points.ElementAt(middleIndex).Location;
                var segmentPoint2 = Model.Points.ElementAt(middleIndex + 1).Location;
                var textPoint = MathUtils.GetMidpoint(segmentPoint1, segmentPoint2);
                // A vertical segment (equal X) gets Far horizontal alignment with centred lines,
                // so the text ends at the midpoint beside the line. Any other segment gets centred
                // text with Far line alignment, so the text's bottom rests at the midpoint.
                var centerFormat = MathUtils.Equals(segmentPoint1.X, segmentPoint2.X) ? new StringFormat
                                                                             {
                                                                                 Alignment = StringAlignment.Far,
                                                                                 LineAlignment = StringAlignment.Center,
                                                                             } : new StringFormat
                                                                                 {
                                                                                     Alignment = StringAlignment.Center,
                                                                                     LineAlignment = StringAlignment.Far,
                                                                                 };

                if (Selected)
                {
                    // Selected lines get bold text over a white background brush; otherwise the
                    // text is regular with no background.
                    viewport.DrawText(g, textPoint, info, Brushes.Black, 10, centerFormat, Brushes.White, FontStyle.Bold);
                }
                else
                {
                    viewport.DrawText(g, textPoint, info, Brushes.Black, 10, centerFormat, FontStyle.Regular);
                }
            }
        }

        protected void RenderSegments(Graphics g, IViewport viewport, Pen pen)
        {
            if (Model.Points.Count > 1)
            {
                var point = Model.Points.First;
                var next = Model.Points.First.Next;
                // Each interior end is pulled back by twice the point radius. GetRadius is called
                // with null, so one offset serves the whole line.
                var offset = CommunicationPoints.GetRadius(null) * 2;
                // Walks consecutive pairs of nodes; when next becomes null, point holds the last
                // node, which is rendered after the loop.
                while (next != null && point != null)
                {
                    var p1 = point.Value.Location;
                    var p2 = next.Value.Location;
                    if (MathUtils.Equals(p1.X, p2.X))
                    {
                        if (p1.Y < p2.Y)
                        {
                            // Only the line's own start and end keep their exact position. For
                            // example, with an offset of 1, interior points (0,0) and (0,10) draw
                            // from (0,1) to (0,9).
                            if (!ReferenceEquals(point.Value, Model.StartPoint))
                                p1.Y += offset;
                            if (!ReferenceEquals(next.Value, Model.EndPoint))
                                p2.Y -= offset;
                        }
                        else
                            if (p1.Y > p2.Y)
                            {
                                if (!ReferenceEquals(point.Value, Model.StartPoint))
                                    p1.Y -= offset;
                                if (!ReferenceEquals(next.Value, Model.EndPoint))
                                    p2.Y += offset;
                            }
                        viewport.DrawLine(g, pen, new Pair<Point2D>(p1, p2));
                    }
                    else
                        if (MathUtils.Equals(p1.Y, p2.Y))
                        {
                            if (p1.X < p2.X)
                            {
                                if (!ReferenceEquals(point.Value, Model.StartPoint))
                                    p1.X += offset;
                                if (!ReferenceEquals(next.Value, Model.EndPoint))
                                    p2.X -= offset;
                            }
                            else
                                if (p1.X > p2.X)
                                {
                                    if (!ReferenceEquals(point.Value, Model.StartPoint))
                                        p1.X -= offset;
                                    if (!ReferenceEquals(next.Value, Model.EndPoint))
                                        p2.X += offset;
                                }
                            viewport.DrawLine(g, pen, new Pair<Point2D>(p1, p2));
                        }

                    RenderCommunicationPoint(g, viewport, point.Value, pen);

                    point = point.Next;
                    next = next.Next;
                }
                if (point != null)
                    RenderCommunicationPoint(g, viewport, point.Value, pen);

                // Start and end are marked by filled dots of size 3 in the pen's color, drawn last
                // so they sit on top of the segments.
                viewport.DrawCircle(g, pen, new SolidBrush(pen.Color), Model.StartPoint.Location, 3);
                viewport.DrawCircle(g, pen, new SolidBrush(pen.Color), Model.EndPoint.Location, 3);
            }
        }

        protected override double GetHitTestWidth(IViewport viewport)
        {
            // A minor grid step of 10 gives a hit-test width of 2.5.
            return Drawing.MinorGridStep / 4d;
        }

        private void RenderCommunicationPoint(Graphics g, IViewport viewport, CommunicationPointModel model, Pen pen)
        {
            if (model.Type == PointType.Round)
            {
                // The node is looked up so its neighbours can be read; a round point at either end
                // of the line has no bend to draw and is skipped.
                var node = Model.Points.Find(model);
                var previous = node.Previous;
                var next = node.Next;

                if (previous != null && next != null)
                {
                    var roundOffset = CommunicationPoints.GetRadius(null) * 2;
                    viewport.RenderRoundSegment(g, pen, node.Value.Location, previous.Value.Location, next.Value.Location, roundOffset);
                }
            }
            else
            {
                if (model.Type == PointType.Valve)
                {
                    double radius = CommunicationPoints.GetRadius(model);
                    // Valves always use a black pen over a white-filled circle, whatever pen the
                    // line uses.
                    pen = Pens.Black;
                    viewport.DrawCircle(g, pen, Brushes.White, model.Location, radius);
                    radius *= 2;

                    // After doubling, the box is radius/1.5 wide and radius/3 high, centred on the
                    // point. A radius of 3 becomes 6, giving a 4 by 2 box from X−2 to X+2 and Y−1
                    // to Y+1.
                    var corners = new Vrf.Rectangle(
                        model.Location.X - radius / 3,
                        model.Location.Y - radius / 6,
                        radius / 1.5, radius / 3);

                    // Two diagonals and the two vertical edges form a bow-tie valve symbol; point
                    // types other than Round and Valve draw nothing.
                    viewport.DrawLine(g, pen, new Point2D(corners.Left, corners.Top), new Point2D(corners.Right, corners.Bottom));
                    viewport.DrawLine(g, pen, new Point2D(corners.Right, corners.Bottom), new Point2D(corners.Right, corners.Top));
                    viewport.DrawLine(g, pen, new Point2D(corners.Right, corners.Top), new Point2D(corners.Left, corners.Bottom));
                    viewport.DrawLine(g, pen, new Point2D(corners.Left, corners.Bottom), new Point2D(corners.Left, corners.Top));
                }
            }
        }
    }
}
