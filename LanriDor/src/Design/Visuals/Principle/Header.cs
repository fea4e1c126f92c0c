/*
 * Draws and edits a header symbol on a principle drawing: a body at Location with up to four arms
 * that run to the top, right, bottom and left control points. The constructor fills in any control
 * point still at Point.Empty. Activate subscribes to the view model's Location and connection
 * events and to the communication points of the pipes that GetEndPoints returns, and Deactivate
 * removes those subscriptions. Each of those events leads to UpdateBaseLineRestrictions, which
 * recomputes MinTop, MinRight, MaxBottom and MaxLeft. RenderVisual uses these limits to split each
 * arm into a colored communication part and a gray dashed base-line part, while hit testing,
 * snapping and bounds work from the same control points and Radius.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using Vrf;
using Vrf.Core;
using Vrf.Design;
using Vrf.Design.Snaps;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Principle;
using LanriDor.Design.Tools;
using LanriDor.Design.Tools.Principle;
using Rectangle = Vrf.Rectangle;

namespace LanriDor.Design.Visuals.Principle
{
    [Tool(typeof(HeaderTool))]
    internal sealed class Header : SystemVisual, IGridObject, IWarningsOwner, IPrincipleCircleVisual
    {
        /// <summary>
        /// Half the system's minor grid step, fixed at construction. Because it is an int, the
        /// later Radius/2 is integer division: a radius of 10 gives 5, and a radius of 9 gives 4.
        /// </summary>
        private readonly int _radius;

        public Header(PrincipleDrawing drawing, Vrf.Design.Drawing.Layer layer, HeaderViewModel viewModel)
            : base(drawing, layer, viewModel)
        {
            // Integer division. For example, a MinorGridStep of 20 gives a radius of 10.
            _radius = Drawing.System.MinorGridStep/2;

            // A control point equal to Point.Empty counts as unset and gets a default one radius
            // from Location. With Location (100,60) and a radius of 10, the defaults are top
            // (100,70), right (110,60), bottom (100,50) and left (90,60). "Top" therefore means a
            // larger Y in world coordinates, which matches MinTop = Y + Radius in
            // UpdateBaseLineRestrictions.
            if (ViewModel.TopControlPoint == Point.Empty)
            {
                ViewModel.TopControlPoint = ViewModel.Location.Add(0, _radius);
            }
            if (ViewModel.RightControlPoint == Point.Empty)
            {
                ViewModel.RightControlPoint = ViewModel.Location.Add(_radius, 0);
            }
            if (ViewModel.BottomControlPoint == Point.Empty)
            {
                ViewModel.BottomControlPoint = ViewModel.Location.Subtract(0, _radius);
            }
            if (ViewModel.LeftControlPoint == Point.Empty)
            {
                ViewModel.LeftControlPoint = ViewModel.Location.Subtract(_radius, 0);
            }
        }

        private PrincipleDrawing Drawing
        {
            get { return (PrincipleDrawing) base.Drawing; }
        }

        public int Radius
        {
            get { return _radius; }
        }

        /// <summary>
        /// The four limits below are written only by UpdateBaseLineRestrictions. They stay at 0
        /// until Activate (through SubscribeToCommunications) or a Location change first runs it.
        /// Each limit is the point up to which an arm is drawn as a communication line, measured
        /// from Location outward.
        /// </summary>
        public double MinTop { get; private set; }
        public double MinRight { get; private set; }
        public double MaxBottom { get; private set; }
        public double MaxLeft { get; private set; }

        public override void Activate()
        {
            base.Activate();
            // Every subscription made here is removed in Deactivate. A Location change moves the
            // bounds and the limits, and a connection change swaps the set of pipes whose
            // communications are watched.
            NotifyPropertyChanged.Subscribe(ViewModel, "Location", ViewModelOnLocationChanged);
            ViewModel.Connected += ViewModelOnConnectionsChanged;
            ViewModel.Disconnected += ViewModelOnConnectionsChanged;
            SubscribeToCommunications();
        }

        public override void Deactivate()
        {
            NotifyPropertyChanged.Unsubscribe(ViewModel, "Location", ViewModelOnLocationChanged);
            ViewModel.Connected -= ViewModelOnConnectionsChanged;
            ViewModel.Disconnected -= ViewModelOnConnectionsChanged;
            UnsubscribeFromCommunications();
            // The base deactivation runs last, which mirrors Activate, where the base runs first.
            base.Deactivate();
        }

        public Point2D GetWarningLocation(IViewport viewport)
        {
            return ViewModel.Location;
        }

        /// <summary>
        /// Returns Location plus, for each control point that lies on the minor grid, the grid
        /// points that EnumeratePointsOnGrid yields between that control point and Location at the
        /// minor grid step. Arms whose control point is off the grid add nothing.
        /// </summary>
        public IEnumerable<Point> GetOccupiedPoints()
        {
            var result = new List<Point> {ViewModel.Location};
            var majorGridStep = Drawing.System.MinorGridStep;

            if (HasTopControlPoint)
            {
                result.AddRange(((Point2D)ViewModel.TopControlPoint).EnumeratePointsOnGrid(ViewModel.Location, majorGridStep));
            }
            if (HasRightControlPoint)
            {
                result.AddRange(((Point2D)ViewModel.RightControlPoint).EnumeratePointsOnGrid(ViewModel.Location, majorGridStep));
            }
            if (HasBottomControlPoint)
            {
                result.AddRange(((Point2D)ViewModel.BottomControlPoint).EnumeratePointsOnGrid(ViewModel.Location, majorGridStep));
            }
            if (HasLeftControlPoint)
            {
                result.AddRange(((Point2D)ViewModel.LeftControlPoint).EnumeratePointsOnGrid(ViewModel.Location, majorGridStep));
            }

            return result;
        }

        public override bool HitTest(Point2D worldPoint, IViewport viewport)
        {
            Point2D projection;

            // A hit counts when the projection onto the vertical top–bottom segment succeeds and
            // lies within 8 world units of the point. The horizontal left–right segment is tested
            // next in the same way. Last comes a disc of twice the radius around Location.
            if (MathUtils.GetProjectionOnSegment(worldPoint, new Pair<Point2D>(ViewModel.TopControlPoint, ViewModel.BottomControlPoint), out projection) && worldPoint.Distance(projection) <= 8)
            {
                return true;
            }
            if (MathUtils.GetProjectionOnSegment(worldPoint, new Pair<Point2D>(ViewModel.LeftControlPoint, ViewModel.RightControlPoint), out projection) && worldPoint.Distance(projection) <= 8)
            {
                return true;
            }

            return ((Point2D) ViewModel.Location).Distance(worldPoint) <= Radius*2;
        }

        public override IEnumerable<Point2D> GetBoundingPoints()
        {
            // Covers the square Location ± Radius around the body together with all four control
            // points. Control points whose arm is hidden because they are off the grid are
            // included as well.
            return new Point2D[]
            {
                ViewModel.Location.Subtract(Radius),
                ViewModel.Location.Add(Radius),
                ViewModel.TopControlPoint,
                ViewModel.RightControlPoint,
                ViewModel.BottomControlPoint,
                ViewModel.LeftControlPoint
            };
        }

        protected override ObjectSnapPoint GetSnapPointCore(Point2D worldPoint, Pair<Point2D>? worldLine, double snapDistance)
        {
            // Snapping tries the center first, then the nearest point on any of the four arms, and
            // only then the base class. A point close to both the center and an arm therefore
            // snaps to the center.
            ObjectSnapPoint snapPoint;

            if (TrySnapToCenter(worldPoint, snapDistance, out snapPoint))
            {
                return snapPoint;
            }
            if (TrySnapToBaseLines(worldPoint, snapDistance, out snapPoint))
            {
                return snapPoint;
            }

            return base.GetSnapPointCore(worldPoint, worldLine, snapDistance);
        }

        /// <summary>
        /// Chooses the stroke color by precedence. A null pipe gives Orange. For a non-null pipe,
        /// an Undefined state gives Orange and an Erroneous state gives Red; otherwise an extension
        /// header gives DarkGray, a pipe that is not three-way gives Blue, and the rest get
        /// DarkOrchid.
        /// </summary>
        internal Color GetColor(PipeViewModel pipe)
        {
            if (pipe != null)
            {
                switch (pipe.State)
                {
                    case DirectionState.Undefined:
                        return Color.Orange;
                    case DirectionState.Erroneous:
                        return Color.Red;
                }
                if (ViewModel.IsExtension())
                {
                    return Color.DarkGray;
                }
                if (!pipe.Is3Way)
                {
                    return Color.Blue;
                }
                return Color.DarkOrchid;
            }
            return Color.Orange;
        }

        protected override void RenderVisual(Graphics g, IViewport viewport)
        {
            // The color comes from the outgoing pipe and is shared by the communication lines and
            // the body outline.
            var outgoingPipe = ViewModel.GetOutgoingPipe();
            var color = GetColor(outgoingPipe);

            // The arms are drawn first, so the body, which is filled white afterwards, covers the
            // part of the arms under it.
            RenderBaseLines(g, viewport, color);

            using (var pen = new Pen(Highlighted ? HighlightedColor : color, ViewModel.Selected ? 5 : 3))
            using (var path = GetHeaderPath())
            {
                // The outline is stroked before the white fill, so the fill covers the inner half
                // of the stroke. Only the outer half stays visible: about 1.5 px normally and 2.5
                // px when selected.
                viewport.DrawPath(g, path, pen);
                viewport.FillPath(g, path, Brushes.White);
            }

            // A thin pen for the inner glyph. It takes the highlight color when highlighted, the
            // same as the outline.
            var innerPen = new Pen(Highlighted ? HighlightedColor : color, 1);
            if (ViewModel.HeaderIsPaired)
            {
                // For a paired header, "2x" is placed Radius/3.5 above Location (about 2.86 for a
                // radius of 10), and the glyph is drawn in a narrower box.
                viewport.DrawText(g, ((Point2D) ViewModel.Location).Add(0, Radius/3.5), "2x", Brushes.Black, 6,
                    new StringFormat
                    {
                        Alignment = StringAlignment.Center,
                        LineAlignment = StringAlignment.Center
                    });
                // With a radius of 10, this box starts at X-5.33, Y-8 and is 10 wide and 8 high.
                RenderHeader(g, viewport, new Rectangle(ViewModel.Location.X - Radius/1.875, ViewModel.Location.Y - Radius/1.25, Radius, Radius/1.25), innerPen);
            }
            else
            {
                // With a radius of 10, this box starts at X-6.67, Y-8 and is 13.33 wide and 10
                // high.
                RenderHeader(g, viewport, new Rectangle(ViewModel.Location.X - Radius/1.5, ViewModel.Location.Y - Radius/1.25, Radius/0.75, Radius), innerPen);
            }

            var headerCode = ViewModel.Code;
            float headerCodeValue;
            // The code is drawn only when it parses as a number greater than zero. A non-numeric
            // code is not drawn.
            if ((Drawing.System.ShowBranchModels) && (!String.IsNullOrEmpty(headerCode)) && float.TryParse(headerCode, out headerCodeValue) && (headerCodeValue > 0))
            {
                // A half-transparent white background (alpha 127) for the code label, which is
                // placed one radius right of and one radius above Location.
                var brush = new SolidBrush(Color.FromArgb(127, 255, 255, 255));
                var location = new Point2D(ViewModel.Location.X + Radius, ViewModel.Location.Y + Radius);
                var format = new StringFormat
                {
                    Alignment = StringAlignment.Center,
                    LineAlignment = StringAlignment.Center
                };
                viewport.DrawText(g, location, headerCode, Brushes.Black, 10, format, brush);
            }

            base.RenderVisual(g, viewport);
        }

        /// <summary>
        /// An arm counts as present only when its control point already equals its
        /// minor-grid-snapped position according to MathUtils.Equals. Rendering, occupied points
        /// and hit arms all depend on these four checks. Whether the constructor's defaults, which
        /// lie half a minor step from Location, pass depends on SnapToMinorGrid.
        /// </summary>
        internal bool HasTopControlPoint
        {
            get { return MathUtils.Equals(ViewModel.TopControlPoint, Drawing.SnapToMinorGrid(ViewModel.TopControlPoint)); }
        }

        internal bool HasRightControlPoint
        {
            get { return MathUtils.Equals(ViewModel.RightControlPoint, Drawing.SnapToMinorGrid(ViewModel.RightControlPoint)); }
        }

        internal bool HasBottomControlPoint
        {
            get { return MathUtils.Equals(ViewModel.BottomControlPoint, Drawing.SnapToMinorGrid(ViewModel.BottomControlPoint)); }
        }

        internal bool HasLeftControlPoint
        {
            get { return MathUtils.Equals(ViewModel.LeftControlPoint, Drawing.SnapToMinorGrid(ViewModel.LeftControlPoint)); }
        }

        internal HeaderViewModel ViewModel
        {
            get { return (HeaderViewModel) base.ViewModel; }
        }

        protected override IEnumerable<Point2D> GetSelectionPoints(IViewport viewport)
        {
            // The selection markers are the corners of a square of side 2·Radius centered on
            // Location. They are independent of where the control points are.
            var rectangle = new Rectangle(ViewModel.Location.X - Radius, ViewModel.Location.Y - Radius, Radius*2, Radius*2);
            return rectangle.Corners;
        }

        /// <summary>
        /// Matches the shape of MathUtils.GetProjectionOnSegment as it is used in
        /// TrySnapToBaseLines. The first argument is whatever the getter projects from, and the out
        /// point is valid only when it returns true.
        /// </summary>
        private delegate bool SegmentPointGetter<in T>(T pointBase, Pair<Point2D> segment, out Point2D point);

        /// <summary>
        /// Connected or Disconnected changes the set of pipes, so the handlers are torn down and
        /// attached again. The attach step also recomputes the arm limits.
        /// </summary>
        private void ViewModelOnConnectionsChanged(object sender, EventArgs eventArgs)
        {
            UnsubscribeFromCommunications();
            SubscribeToCommunications();
        }

        private void SubscribeToCommunications()
        {
            // For each connected pipe, this watches additions, removals and replacements in its
            // communication's point collection, plus moves of the pipe's own communication point.
            // All of these can change how far an arm's communication reaches.
            foreach (var pipe in ViewModel.GetEndPoints<PipeViewModel>())
            {
                var communication = pipe.Communication;
                NotifyCollectionChanged.Subscribe(communication.Points, CommunicationOnPointsAdded, NotifyCollectionChangedAction.Add);
                NotifyCollectionChanged.Subscribe(communication.Points, CommunicationOnPointsRemoved, NotifyCollectionChangedAction.Remove);
                NotifyCollectionChanged.Subscribe(communication.Points, CommunicationOnPointsReplaced, NotifyCollectionChangedAction.Replace);
                NotifyPropertyChanged.Subscribe(pipe.CommunicationPoint, "Location", CommunicationPointOnLocationChanged);
            }
            // The limits are recomputed once here, because a new set of pipes can change them even
            // before any point moves.
            UpdateBaseLineRestrictions();
        }

        private void UnsubscribeFromCommunications()
        {
            foreach (var pipe in ViewModel.GetEndPoints<PipeViewModel>())
            {
                var communication = pipe.Communication;
                NotifyCollectionChanged.Unsubscribe(communication.Points, CommunicationOnPointsAdded, NotifyCollectionChangedAction.Add);
                NotifyCollectionChanged.Unsubscribe(communication.Points, CommunicationOnPointsRemoved, NotifyCollectionChangedAction.Remove);
                NotifyCollectionChanged.Unsubscribe(communication.Points, CommunicationOnPointsReplaced, NotifyCollectionChangedAction.Replace);
                NotifyPropertyChanged.Unsubscribe(pipe.CommunicationPoint, "Location", CommunicationPointOnLocationChanged);
            }
        }

        private GraphicsPath GetHeaderPath()
        {
            // Winding fill makes the square and the four overlapping circles fill as one shape.
            var result = new GraphicsPath(FillMode.Winding);
            result.StartFigure();
            // A square of half-side Radius/1.2 (8.33 for a radius of 10) centered on Location.
            result.AddRectangle(new RectangleF((float) (ViewModel.Location.X - Radius/1.2), (float) (ViewModel.Location.Y - Radius/1.2), (float) (Radius/1.2*2), (float) (Radius/1.2*2)));
            // Four circles of radius Radius/2 centered on the diagonals at (±Radius/2, ±Radius/2)
            // from Location. They round off and bulge out the square's corners.
            result.AddEllipse(GetCircleRectangle(ViewModel.Location.Add(Radius/2), Radius/2));
            result.AddEllipse(GetCircleRectangle(ViewModel.Location.Add(Radius/2, -Radius/2), Radius/2));
            result.AddEllipse(GetCircleRectangle(ViewModel.Location.Add(-Radius/2), Radius/2));
            result.AddEllipse(GetCircleRectangle(ViewModel.Location.Add(-Radius/2, Radius/2), Radius/2));

            return result;
        }

        /// <summary>
        /// Turns a center and a radius into the bounding box that AddEllipse expects. For example,
        /// center (5,5) with radius 5 gives (0,0,10,10).
        /// </summary>
        private RectangleF GetCircleRectangle(Point location, int radius)
        {
            return new RectangleF(location.X - radius, location.Y - radius, radius*2, radius*2);
        }

        private bool TrySnapToCenter(Point2D worldPoint, double snapDistance, out ObjectSnapPoint snapPoint)
        {
            if (worldPoint.Distance(ViewModel.Location) <= snapDistance)
            {
                // The snap is bound to this visual's Location property, so dragging a snapped
                // object can follow the header's center.
                snapPoint = new ObjectSnapPoint(Drawing, ViewModel.Location, this, GetType().GetProperty("Location"));
                return true;
            }
            snapPoint = null;
            return false;
        }

        private bool TrySnapToBaseLines(Point2D worldPoint, double snapDistance, out ObjectSnapPoint snapPoint)
        {
            Point2D nearestSnapLocation;
            // Projects the point onto each arm from Location to a control point, and snaps only
            // when the nearest projection is within snapDistance. The snap point carries no
            // property, unlike the center snap.
            if (TryGetNearestSnapLocation(worldPoint, worldPoint, MathUtils.GetProjectionOnSegment, out nearestSnapLocation) && worldPoint.Distance(nearestSnapLocation) <= snapDistance)
            {
                snapPoint = new ObjectSnapPoint(Drawing, nearestSnapLocation, this, null);
                return true;
            }
            snapPoint = null;
            return false;
        }

        /// <summary>
        /// Runs the getter against each of the four arms (Location to Top, Right, Bottom, Left) and
        /// keeps the result closest to localPoint. An earlier arm wins a tie because the comparison
        /// is strict. When no getter succeeds, it returns false and sets the out value to
        /// MathUtils.InfinitePoint.
        /// </summary>
        private bool TryGetNearestSnapLocation<T>(Point2D localPoint, T pointBase, SegmentPointGetter<T> segmentPointGetter, out Point2D nearestSnapLocation)
        {
            Point2D? nearestLocation = null;
            var minGetPointDistance = double.MaxValue;

            Point2D point;
            if (segmentPointGetter(pointBase, new Pair<Point2D>(ViewModel.Location, ViewModel.TopControlPoint), out point))
            {
                var distance = localPoint.Distance(point);
                if (distance < minGetPointDistance)
                {
                    minGetPointDistance = distance;
                    nearestLocation = point;
                }
            }
            if (segmentPointGetter(pointBase, new Pair<Point2D>(ViewModel.Location, ViewModel.RightControlPoint), out point))
            {
                var distance = localPoint.Distance(point);
                if (distance < minGetPointDistance)
                {
                    minGetPointDistance = distance;
                    nearestLocation = point;
                }
            }
            if (segmentPointGetter(pointBase, new Pair<Point2D>(ViewModel.Location, ViewModel.BottomControlPoint), out point))
            {
                var distance = localPoint.Distance(point);
                if (distance < minGetPointDistance)
                {
                    minGetPointDistance = distance;
                    nearestLocation = point;
                }
            }
            if (segmentPointGetter(pointBase, new Pair<Point2D>(ViewModel.Location, ViewModel.LeftControlPoint), out point))
            {
                var distance = localPoint.Distance(point);
                if (distance < minGetPointDistance)
                {
                    nearestLocation = point;
                }
            }
            if (nearestLocation != null)
            {
                nearestSnapLocation = nearestLocation.Value;
                return true;
            }
            nearestSnapLocation = MathUtils.InfinitePoint;
            return false;
        }

        /// <summary>
        /// Draws a comb: a baseline along the rectangle's bottom edge, plus vertical ticks from
        /// mid-height down to it. The ticks sit at the right edge and at one quarter, one half and
        /// three quarters of the width from the right.
        /// </summary>
        private void RenderHeader(Graphics g, IViewport viewport, Rectangle rect, Pen pen)
        {
            viewport.DrawLine(g, pen, rect.Left, rect.Bottom, rect.Right, rect.Bottom);
            viewport.DrawLine(g, pen, rect.Right, rect.Top + rect.Height/2, rect.Right, rect.Top + rect.Height);
            viewport.DrawLine(g, pen, rect.Right - rect.Width/2, rect.Top + rect.Height/2, rect.Right - rect.Width/2, rect.Top + rect.Height);
            viewport.DrawLine(g, pen, rect.Right - rect.Width/2, rect.Top + rect.Height/2, rect.Right - rect.Width/2, rect.Top + rect.Height);
            viewport.DrawLine(g, pen, rect.Right - rect.Width*3/4, rect.Top + rect.Height/2, rect.Right - rect.Width*3/4, rect.Top + rect.Height);
            viewport.DrawLine(g, pen, rect.Right - rect.Width/4, rect.Top + rect.Height/2, rect.Right - rect.Width/4, rect.Top + rect.Height);
        }

        private void RenderBaseLines(Graphics g, IViewport viewport, Color color)
        {
            // Each arm is drawn as a pair of lines offset by -3 and +3 across the arm. The arcs
            // below join the two lines at the control point.
            RenderBaseLine(g, viewport, Color.Gray, -3);
            RenderBaseLine(g, viewport, Color.Gray, 3);
            using (var pen = new Pen(Color.Gray, ViewModel.Selected ? 2 : 1))
            {
                if (HasTopControlPoint)
                {
                    // The arc has radius 3 and is centered 3 units before the control point. That
                    // is exactly where the two offset base lines end (control point plus (±3, -3)
                    // for the top arm), so the arc caps them into a U shape.
                    viewport.DrawArc(g, pen, ViewModel.TopControlPoint.Subtract(0, 3), 3, 0, 180);
                }
                if (HasRightControlPoint)
                {
                    viewport.DrawArc(g, pen, ViewModel.RightControlPoint.Subtract(3, 0), 3, -90, 180);
                }
                if (HasBottomControlPoint)
                {
                    viewport.DrawArc(g, pen, ((Point2D)ViewModel.BottomControlPoint).Add(0, 3), 3, 180, 180);
                }
                if (HasLeftControlPoint)
                {
                    viewport.DrawArc(g, pen, ((Point2D)ViewModel.LeftControlPoint).Add(3, 0), 3, 90, 180);
                }
            }
            // The colored communication lines are drawn after the gray base lines and use the same
            // ±3 offsets. They cover each arm from Location out to its limit.
            RenderCommunications(g, viewport, color, -3);
            RenderCommunications(g, viewport, color, 3);
        }

        /// <summary>
        /// The gray dashed part of each arm runs from the limit (MinTop, MinRight, MaxBottom,
        /// MaxLeft) to 3 units short of the control point. For example, with Location Y of 60,
        /// MinTop of 120 and a top point at Y 200, the base line spans Y 120 to 197.
        /// </summary>
        private void RenderBaseLine(Graphics g, IViewport viewport, Color color, double shift)
        {
            using (var pen = new Pen(color, ViewModel.Selected ? 2 : 1) {DashStyle = DashStyle})
            {
                if (HasTopControlPoint)
                {
                    viewport.DrawLine(g, pen, new Point2D(ViewModel.Location.X + shift, MinTop), ((Point2D)ViewModel.TopControlPoint).Add(shift, -Math.Abs(shift)));
                }
                if (HasRightControlPoint)
                {
                    viewport.DrawLine(g, pen, new Point2D(MinRight, ViewModel.Location.Y + shift), ((Point2D)ViewModel.RightControlPoint).Add(-Math.Abs(shift), shift));
                }
                if (HasBottomControlPoint)
                {
                    viewport.DrawLine(g, pen, new Point2D(ViewModel.Location.X + shift, MaxBottom), ((Point2D)ViewModel.BottomControlPoint).Add(shift, Math.Abs(shift)));
                }
                if (HasLeftControlPoint)
                {
                    viewport.DrawLine(g, pen, new Point2D(MaxLeft, ViewModel.Location.Y + shift), ((Point2D)ViewModel.LeftControlPoint).Add(Math.Abs(shift), shift));
                }
            }
        }

        private void RenderCommunications(Graphics g, IViewport viewport, Color color, double shift)
        {
            // Heavier than the base lines: 2 px, or 3 px when selected. It uses the pipe-state
            // color and the base class DashStyle.
            using (var pen = new Pen(color, ViewModel.Selected ? 3 : 2) {DashStyle = DashStyle})
            {
                if (HasTopControlPoint)
                {
                    viewport.DrawLine(g, pen, ((Point2D) ViewModel.Location).Add(shift, 0), new Point2D(ViewModel.Location.X + shift, MinTop));
                }
                if (HasRightControlPoint)
                {
                    viewport.DrawLine(g, pen, ((Point2D) ViewModel.Location).Add(0, shift), new Point2D(MinRight, ViewModel.Location.Y + shift));
                }
                if (HasBottomControlPoint)
                {
                    viewport.DrawLine(g, pen, ((Point2D) ViewModel.Location).Add(shift, 0), new Point2D(ViewModel.Location.X + shift, MaxBottom));
                }
                if (HasLeftControlPoint)
                {
                    viewport.DrawLine(g, pen, ((Point2D) ViewModel.Location).Add(0, shift), new Point2D(MaxLeft, ViewModel.Location.Y + shift));
                }
            }
        }

        private void ViewModelOnLocationChanged(object sender, PropertyChangedEventArgs e)
        {
            // A move changes both the bounding box and the starting values of all four limits.
            OnBoundsChanged();
            UpdateBaseLineRestrictions();
        }

        private void UpdateBaseLineRestrictions()
        {
            // Each limit starts one radius out from Location. Pipes that reach further along an
            // axis push the limit outward: the maximum is taken for top and right, and the minimum
            // for bottom and left. For example, with Location (100,60), a radius of 10 and a pipe
            // end at (100,120) straight above, MinTop goes from 70 to 120.
            MinTop = ViewModel.Location.Y + Radius;
            MinRight = ViewModel.Location.X + Radius;
            MaxBottom = ViewModel.Location.Y - Radius;
            MaxLeft = ViewModel.Location.X - Radius;

            foreach (var pipe in ViewModel.GetEndPoints<PipeViewModel>())
            {
                Point2D connectedPoint;
                // Angles 90, 0, 270 and 180 select the top, right, bottom and left arms
                // respectively. The angle is measured from Location to the pipe end.
                if (GetConnectedPoint(pipe.Communication, 90, out connectedPoint))
                {
                    MinTop = Math.Max(MinTop, connectedPoint.Y);
                }
                if (GetConnectedPoint(pipe.Communication, 0, out connectedPoint))
                {
                    MinRight = Math.Max(MinRight, connectedPoint.X);
                }
                if (GetConnectedPoint(pipe.Communication, 270, out connectedPoint))
                {
                    MaxBottom = Math.Min(MaxBottom, connectedPoint.Y);
                }
                if (GetConnectedPoint(pipe.Communication, 180, out connectedPoint))
                {
                    MaxLeft = Math.Min(MaxLeft, connectedPoint.X);
                }
            }
        }

        /// <summary>
        /// Looks at each end of the pipe that belongs to this header's view model and has a
        /// neighbouring point. When the direction from Location to that end's location equals the
        /// given angle, the farther matching end wins. It returns false when no end matched,
        /// because maxLength then remains negative infinity. A null argument throws.
        /// </summary>
        private bool GetConnectedPoint(PipeViewModel pipe, double angle, out Point2D connectedPoint)
        {
            if (pipe == null)
            {
                throw new ArgumentNullException("pipe");
            }
            connectedPoint = Point2D.Empty;
            var maxLength = Double.NegativeInfinity;

            // SecondFromEnd must exist, which requires the pipe to have a point before this end.
            if (ReferenceEquals(pipe.EndPoint2.Item, ViewModel) && pipe.SecondFromEnd != null && MathUtils.Equals(MathUtils.GetAngle(ViewModel.Location, pipe.EndPoint.Location), angle))
            {
                var location = pipe.EndPoint.Location;
                var length = location.Distance(ViewModel.Location);
                if (length > maxLength)
                {
                    connectedPoint = location;
                    maxLength = length;
                }
            }
            if (ReferenceEquals(pipe.EndPoint1.Item, ViewModel) && pipe.SecondFromBegin != null && MathUtils.Equals(MathUtils.GetAngle(ViewModel.Location, pipe.StartPoint.Location), angle))
            {
                var location = pipe.StartPoint.Location;
                var length = location.Distance(ViewModel.Location);
                if (length > maxLength)
                {
                    connectedPoint = location;
                    maxLength = length;
                }
            }

            return (!Double.IsNegativeInfinity(maxLength));
        }

        private void CommunicationOnPointsAdded(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Newly added points get a Location watch, so later drags of those points also refresh
            // the limits.
            foreach (CommunicationPointViewModel newItem in e.NewItems)
            {
                NotifyPropertyChanged.Subscribe(newItem, "Location", CommunicationPointOnLocationChanged);
            }
            UpdateBaseLineRestrictions();
        }

        private void CommunicationOnPointsRemoved(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (CommunicationPointViewModel oldItem in e.OldItems)
            {
                // Removed points lose their watch before the limits are recomputed without them.
                NotifyPropertyChanged.Unsubscribe(oldItem, "Location", CommunicationPointOnLocationChanged);
            }
            UpdateBaseLineRestrictions();
        }

        private void CommunicationOnPointsReplaced(object sender, NotifyCollectionChangedEventArgs e)
        {
            // A replacement both removes the watch from the old points and adds it to the new
            // points, and then recomputes the limits.
            foreach (CommunicationPointViewModel oldItem in e.OldItems)
            {
                NotifyPropertyChanged.Unsubscribe(oldItem, "Location", CommunicationPointOnLocationChanged);
            }
            foreach (CommunicationPointViewModel newItem in e.NewItems)
            {
                NotifyPropertyChanged.Subscribe(newItem, "Location", CommunicationPointOnLocationChanged);
            }
            UpdateBaseLineRestrictions();
        }

        /// <summary>
        /// Any watched point moving can change how far an arm's communication reaches, so all four
        /// limits are recomputed from scratch.
        /// </summary>
        private void CommunicationPointOnLocationChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateBaseLineRestrictions();
        }
    }
}
