/*
 * Draws and lays out one item on a principle diagram. The item is a square body set around the
 * view model's location, plus a strip of wire connection labels. The body and strip rectangles are
 * computed in the constructor and recomputed when the location changes. The system's active schema
 * decides what counts for hit testing, bounding points, snapping and grid occupancy: the pipes
 * schema uses the body alone, and the wires schema adds the connection strip. Activate subscribes
 * to location and schema changes and Deactivate removes the same handlers, so the two calls belong
 * in pairs. Protected helpers draw label frames, texts and controller labels with leader lines in
 * the status-dependent Color.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.Utils;
using Vrf;
using Vrf.Collections;
using Vrf.Core;
using Vrf.Design;
using Vrf.Design.Snaps;
using Vrf.Persistence;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels.Principle;
using Color = System.Drawing.Color;
using Point = System.Drawing.Point;
using Vrf.Presentation.ViewModels;
using GraphicsExtensions = Vrf.Design.GraphicsExtensions;
using Layer = Vrf.Design.Drawing.Layer;
using MathExtensions = Vrf.MathExtensions;
using Pen = System.Drawing.Pen;
using Rectangle = Vrf.Rectangle;
using Size = System.Drawing.Size;
using VrfExtensions = Vrf.ViewportExtensions;
using Vrf.Actions;

namespace LanriDor.Design.Visuals.Principle
{
    internal abstract class PrincipleItem : SystemVisual, IGridObject, IWarningsOwner
    {
        /// <summary>
        /// Holds the label text and leader-line pen settings for one controller.
        /// GetControllersToRender fills it and RenderRemoteControllers uses it.
        /// </summary>
        private struct ControllerRenderInfo
        {
            public string Text;
            public float LineWidth;
            public System.Drawing.Drawing2D.DashStyle LineStyle;
        }

        /// <summary>
        /// Body rectangle, four minor grid steps on each side. Subclasses can replace it through
        /// the protected Bounds setter.
        /// </summary>
        private Rectangle _bounds;

        /// <summary>
        /// Strip holding the wire connection labels. It is drawn only in the wires schema and only
        /// when it is not Rectangle.Empty.
        /// </summary>
        private Rectangle _wireConnectionBounds;
        #region Constructors

        protected PrincipleItem(VrfDrawing drawing, Layer layer, PrincipleItemViewModel viewModel)
            : base(drawing, layer, viewModel)
        {
            // Example: with a minor step of 5 the side is 20, so a location at (100,100) gives a
            // body starting at (90,90) with size 20×20.
            var radius = Drawing.System.MinorGridStep * 4.0d;

            _bounds = new Rectangle(((Point2D)ViewModel.Location).Subtract(radius / 2), new Size2D(radius, radius));
            // This must run after _bounds is set, because top- and bottom-center anchors divide
            // the body width among the labels.
            _wireConnectionBounds = CalculateConnectionBounds(ViewModel.WireConnection);
        }
        #endregion

        #region Private and internal members

        /// <summary>
        /// Casts the base view model, so the item only works with a PrincipleItemViewModel.
        /// </summary>
        internal new PrincipleItemViewModel ViewModel
        {
            get { return (PrincipleItemViewModel)base.ViewModel; }
        }


        #endregion

        #region IGridObject Members
        public Rectangle Bounds
        {
            get { return _bounds; }
            protected set { _bounds = value; }
        }
        public Rectangle WireConnectionBounds
        {
            get { return _wireConnectionBounds; }
        }

        /// <summary>
        /// Virtual so subclasses can widen the area used in the wires schema for hit testing,
        /// bounding points, snapping and controller placement.
        /// </summary>
        protected virtual Rectangle BoundsWithConnections
        {
            get { return Rectangle.Union(_bounds, _wireConnectionBounds); }
        }
        #endregion

        #region Overrides

        public new PrincipleDrawing Drawing
        {
            get { return (PrincipleDrawing)base.Drawing; }
        }

        /// <summary>
        /// Highlighting wins over every other state. After that, the active schema picks whether
        /// pipe or control-wire connections count. A connected extension is DarkGray, any other
        /// connected item is Green, and an unconnected item is Red even if it is an extension.
        /// </summary>
        public Color Color
        {
            get
            {
                if (Highlighted)
                    return HighlightedColor;

                if (Drawing.System.ActiveSchema == ActiveSchema.Pipes)
                {
                    if (ViewModel.Model.HasPipeConnections())
                    {
                        if (ViewModel.IsExtension())
                            return Color.DarkGray;
                        return Color.Green;
                    }
                    else
                    {
                        return Color.Red;
                    }
                }
                else
                {
                    if (ViewModel.Model.HasControlWiresConnections())
                    {
                        if (ViewModel.IsExtension())
                            return Color.DarkGray;
                        return Color.Green;
                    }
                    else
                    {
                        return Color.Red;
                    }
                }
            }
        }


        public override void Activate()
        {
            base.Activate();
            // A location change moves both rectangles. A schema change only raises
            // OnBoundsChanged, because the stored rectangles stay the same while the effective
            // bounds switch between body and union.
            NotifyPropertyChanged.Subscribe(ViewModel, "Location", ViewModelOnLocationChanged);
            NotifyPropertyChanged.Subscribe(Drawing.System, "ActiveSchema", ViewModelOnBoundsChanged);
        }

        public override void Deactivate()
        {
            base.Deactivate();
            // Removes exactly the handlers added in Activate, so they do not stay attached to the
            // view model or the system.
            NotifyPropertyChanged.Unsubscribe(ViewModel, "Location", ViewModelOnLocationChanged);
            NotifyPropertyChanged.Unsubscribe(Drawing.System, "ActiveSchema", ViewModelOnBoundsChanged);
        }

        public override bool HitTest(Point2D worldPoint, IViewport viewport)
        {
            // In the pipes schema only the body is tested. In the wires schema the union with the
            // connection strip is used, widened by one world unit so clicks on its edge still hit.
            var hitTestBounds = _bounds;
            if (Drawing.System.ActiveSchema == ActiveSchema.Wires)
            {
                hitTestBounds = BoundsWithConnections;
                hitTestBounds.Inflate(1, 1);
            }

            return hitTestBounds.Contains(worldPoint);
        }

        public override IEnumerable<Point2D> GetBoundingPoints()
        {
            // Matches the hit test area: the union corners in the wires schema, and the body
            // corners otherwise.
            if (Drawing.System.ActiveSchema == ActiveSchema.Wires)
                return BoundsWithConnections.GetCorners();
            else
                return _bounds.GetCorners();
        }


        /// <summary>
        /// Yields grid points the item covers: its location, then the corners of the body and of
        /// the body shrunk by one minor step on both axes, on Y only and on X only. Example: a
        /// 20×20 body at (90,90) with step 5 gives corners at 90 and 110, and the both-axes shrink
        /// gives corners at 95 and 105. Each point is truncated to integer coordinates.
        /// </summary>
        public virtual IEnumerable<Point> GetOccupiedPoints()
        {
            var ilocation = (Point)ViewModel.Location;
            yield return ilocation;

            var corners = Bounds.GetCorners();
            foreach (var corner in corners)
            {
                yield return (Point)corner;
            }

            var inflatedBounds = Bounds;
            inflatedBounds.Inflate(-Drawing.System.MinorGridStep, -Drawing.System.MinorGridStep);

            corners = inflatedBounds.GetCorners();
            foreach (var corner in corners)
            {
                yield return (Point)corner;
            }

            inflatedBounds = Bounds;
            inflatedBounds.Inflate(0, -Drawing.System.MinorGridStep);

            corners = inflatedBounds.GetCorners();
            foreach (var corner in corners)
            {
                yield return (Point)corner;
            }

            inflatedBounds = Bounds;
            inflatedBounds.Inflate(-Drawing.System.MinorGridStep, 0);

            corners = inflatedBounds.GetCorners();
            foreach (var corner in corners)
            {
                yield return (Point)corner;
            }

            // Wire occupancy is added only in the wires schema, matching when the connection strip
            // is shown.
            if (Drawing.System.ActiveSchema == ActiveSchema.Wires)
            {
                corners = _wireConnectionBounds.GetCorners();
                foreach (var corner in corners)
                {
                    yield return (Point)corner;
                }


                inflatedBounds = Bounds;
                // Shrinks by two steps on X. For the 20×20 body with step 5, the left and right
                // edges both meet at x=100, which yields the body's vertical centre line.
                inflatedBounds.Inflate(-Drawing.System.MinorGridStep * 2, 0);

                corners = inflatedBounds.GetCorners();
                foreach (var corner in corners)
                {
                    yield return (Point)corner;
                }

                // Reserves the grid points one minor step to each side of the wire connection
                // location.
                yield return (Point)ViewModel.WireConnection.Location.Add(-Drawing.System.MinorGridStep, 0);
                yield return (Point)ViewModel.WireConnection.Location.Add(Drawing.System.MinorGridStep, 0);
            }
        }


        /// <summary>
        /// Offsets the location by half the body size plus half the error icon size, converted to
        /// world units, on each axis. Example: body 20 and a 16-pixel icon that maps to 8 world
        /// units give an offset of 10+4=14 on each axis.
        /// </summary>
        public Point2D GetWarningLocation(IViewport viewport)
        {
            Size size = TImages.Error.Size;

            return ((Point2D)ViewModel.Location).Add(Bounds.Width / 2 + viewport.ToWorld(size.Width) / 2, Bounds.Height / 2 + viewport.ToWorld(size.Height) / 2);
        }

        protected override ObjectSnapPoint GetSnapPointCore(Point2D worldPoint, Pair<Point2D>? worldLine, double snapDistance)
        {
            // Widens the same area used for hit testing by the snap distance. The comparisons
            // include the edges, so a point exactly snapDistance away still snaps.
            var enlargedBounds = Drawing.System.ActiveSchema == ActiveSchema.Wires ? BoundsWithConnections : _bounds;
            enlargedBounds.Inflate(snapDistance, snapDistance);
            if (enlargedBounds.Left <= worldPoint.X && worldPoint.X <= enlargedBounds.Right && enlargedBounds.Top <= worldPoint.Y && worldPoint.Y <= enlargedBounds.Bottom)
            {
                // Snaps to the item's location by default. In the wires schema it snaps to the
                // connection's outdoor-side point when there is a connection. The object cast
                // makes the null check compare references.
                Point2D location = ViewModel.Location;

                if (Drawing.System.ActiveSchema == ActiveSchema.Wires)
                {
                    WireConnection connection = ViewModel.WireConnection;
                    if ((object)connection != null)
                        location = connection.OutdoorSidePoint;
                }

                return new ObjectSnapPoint(Drawing, location, this,
                                  GetType().GetProperty("Location"));
            }

            // Points outside the widened area fall back to the base snapping logic.
            return base.GetSnapPointCore(worldPoint, worldLine, snapDistance);
        }

        protected override void RenderVisual(Graphics g, IViewport viewport)
        {
            base.RenderVisual(g, viewport);

            // The body itself is drawn by the base class; only the label strip is added here.
            if (Drawing.System.ActiveSchema == ActiveSchema.Wires && _wireConnectionBounds != Rectangle.Empty)
            {
                RenderWireConnection(ViewModel.WireConnection, _wireConnectionBounds, g, viewport);
            }
        }

        protected sealed override IEnumerable<Point2D> GetSelectionPoints(IViewport viewport)
        {
            // Selection handles stay on the body corners in every schema. Sealing the method keeps
            // subclasses from changing this.
            return _bounds.Corners;
        }
        #endregion

        #region Methods

        #region Connections
        /// <summary>
        /// The strip is one minor step high and holds one cell per connection text. Top- and
        /// bottom-center anchors split the body width instead of using fixed cells. Convert.ToInt32
        /// rounds to the nearest integer, with ties to even, so a 20-wide body with 3 texts gives
        /// 20/3≈6.67, a step of 7 and a width of 21.
        /// </summary>
        protected Rectangle CalculateConnectionBounds(WireConnection connection)
        {
            var stepX = Drawing.System.MinorGridStep;

            if (connection.ConnectionAnchor == ConnectionAnchor.TopCenter || connection.ConnectionAnchor == ConnectionAnchor.BottomCenter)
            {
                // On the west side the step is based on the width of the item.
                stepX = Convert.ToInt32(_bounds.Width / connection.ConnectionText.Count());
            }

            var connectionSize = new Size2D(stepX * connection.ConnectionText.Count(), Drawing.System.MinorGridStep);

            // For a top position the rectangle is moved back by its own height on Y. Otherwise it
            // starts at the connection's Y. On X it is always centred on the connection location.
            var offsetY = connectionSize.Height;

            if (!connection.IsPositionTop)
            {
                offsetY = 0;
            }

            return new Rectangle(connection.Location.Subtract(connectionSize.Width / 2.0f, offsetY), connectionSize);
        }

        /// <summary>
        /// Draws one framed cell per text, then centres the texts in the cells in font size 8.
        /// </summary>
        protected void RenderWireConnection(WireConnection connection, Rectangle bounds, Graphics g, IViewport viewport)
        {
            var format = new StringFormat
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center,
            };

            var connectionStep = new Size2D(Drawing.System.MinorGridStep, Drawing.System.MinorGridStep);

            // Dividing the stored width gives back the rounded step from
            // CalculateConnectionBounds, for example 21/3=7, so the cells line up with the strip.
            if (connection.ConnectionAnchor == ConnectionAnchor.TopCenter || connection.ConnectionAnchor == ConnectionAnchor.BottomCenter)
            {
                // On the west side the step is based on the width of the item.
                connectionStep.Width = bounds.Width / connection.ConnectionText.Count();
            }

            // Text anchors start at the centre of the first cell: half a cell on X and half a
            // minor step on Y.
            var dxfStartingPoint = bounds.Location.Add(connectionStep.Width / 2, Drawing.System.MinorGridStep / 2f);

            viewport.DrawConnectionsFrames(g, bounds.Location, connection.ConnectionText, new SolidBrush(Color), connectionStep);

            viewport.DrawConnectionsTexts(g, dxfStartingPoint, connection.ConnectionText, 8,
                format, connectionStep.Width);
        }
        /// <summary>
        /// Same cell drawing as for wire connections, but every cell is one minor step wide and
        /// starts at the given point.
        /// </summary>
        protected void RenderPowerConnection(Graphics g, IViewport viewport, IEnumerable<string> texts, Point2D startingPoint)
        {
            var connectionStep = new Size2D(Drawing.System.MinorGridStep, Drawing.System.MinorGridStep);

            var format = new StringFormat
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center,
            };


            viewport.DrawConnectionsFrames(g, startingPoint, texts, new SolidBrush(Color), connectionStep);

            var dxfStartingPoint = startingPoint.Add(connectionStep.Width / 2, Drawing.System.MinorGridStep / 2f);

            viewport.DrawConnectionsTexts(g, dxfStartingPoint, texts, 8, format, connectionStep.Width);
        }

        protected void RenderRemoteSensorT10InterfaceAdaptorForFsm(Graphics g, IViewport viewport, IndoorViewModel indoor, Point2D startingPoint)
        {
            // A remote sensor alone is enough to enter this block, but labels are only added for
            // the interface adaptor ("IA") and then "T10", in that order.
            if (indoor.RemoteSensor || indoor.InterfaceAdaptorForFsm || indoor.T10)
            {
                var texts = new List<string>();

                if (indoor.InterfaceAdaptorForFsm)
                    texts.Add("IA");

                if (indoor.T10)
                    texts.Add("T10");

                var connectionStep = new Size2D(Drawing.System.MinorGridStep, Drawing.System.MinorGridStep);

                var format = new StringFormat
                {
                    Alignment = StringAlignment.Center,
                    LineAlignment = StringAlignment.Center,
                };

                viewport.DrawConnectionsFrames(g, startingPoint, texts, new SolidBrush(Color), connectionStep);

                var dxfStartingPoint = startingPoint.Add(connectionStep.Width / 2, Drawing.System.MinorGridStep / 2f);

                viewport.DrawConnectionsTexts(g, dxfStartingPoint, texts, 8, format, connectionStep.Width);
            }
        }

        protected void RenderRemoteControllers(
            Graphics g,
            IViewport viewport,
            IndoorViewModel indoor,
            int minorAdornerGridStep)
        {
            // Returns nothing to draw when the indoor unit has no remote sensor and no sub or main
            // controller.
            var controllers = GetControllersToRender(indoor);

            if (controllers.Count == 0)
                return;

            Rectangle textBounds = Rectangle.Empty;

            var format = new StringFormat
            {
                Alignment = StringAlignment.Far,
                LineAlignment = StringAlignment.Far,
            };

            // The label anchor starts 1.8 adorner steps above the union's top. The leader lines
            // start 3 steps in from the union's left edge, back at the union's top Y, and end 1.1
            // steps above that start, which is 0.7 steps below the anchor.
            var location = new Point2D(BoundsWithConnections.X + BoundsWithConnections.Width, BoundsWithConnections.Y - (minorAdornerGridStep * 1.8));
            var lineStartingPoint = new Point2D(BoundsWithConnections.X + (minorAdornerGridStep * 3), location.Y + (minorAdornerGridStep * 1.8));
            var endPoint = new Point2D(BoundsWithConnections.X + (minorAdornerGridStep * 3), location.Y + (minorAdornerGridStep * 0.7));

            // Turns the measured width of the first label from pixels to approximate world units.
            // At 96 DPI the factor is 1.4×96/100=1.344.
            double scalingFactor = 1.4 * g.DpiX / 100;
            double measuredString = g.MeasureString(controllers.First().Text, new Font("Arial", SystemFonts.StatusFont.Size)).Width / scalingFactor;

            // A single label is centred over the leader-line start. With several labels, the first
            // label's right edge is placed one measured width to the right of the start.
            if (controllers.Count == 1)
                location.X = lineStartingPoint.X + (measuredString / 2);
            else
                location.X = lineStartingPoint.X + measuredString;

            foreach (var renderInfo in controllers)
            {
                // Far alignment makes each label end at location.X. Moving location.X left by the
                // drawn width then lays the labels out right to left, so the first label in the
                // list is rightmost.
                textBounds = viewport.DrawText(g, location, renderInfo.Text, Brushes.Black, 9f, format);
                viewport.DrawRectangle(g, new Pen(Color), textBounds);

                location.X -= textBounds.Width;
                var pen = new Pen(System.Drawing.Color.Black) { Width = renderInfo.LineWidth, DashStyle = renderInfo.LineStyle };
                // Points the leader line at the horizontal centre of the label just drawn.
                // Wireless controllers get a thicker dashed pen.
                endPoint.X = location.X + (textBounds.Width / 2);
                viewport.DrawLine(g, pen, new Pair<Point2D>(lineStartingPoint, endPoint));
            }
        }



        protected virtual void ViewModelOnLocationChanged(object sender, PropertyChangedEventArgs e)
        {
            // Re-centres the body using half its width on both axes, which relies on the body
            // being square. The strip is recalculated afterwards because it can depend on the body
            // width.
            _bounds.Location = ((Point2D)ViewModel.Location).Subtract(Bounds.Width / 2);
            _wireConnectionBounds = CalculateConnectionBounds(ViewModel.WireConnection);
            OnBoundsChanged();
        }

        /// <summary>
        /// Handles active schema changes: the stored rectangles stay the same, but listeners must
        /// re-read the schema-dependent bounds.
        /// </summary>
        private void ViewModelOnBoundsChanged(object sender, PropertyChangedEventArgs e)
        {
            OnBoundsChanged();
        }
        #endregion

        /// <summary>
        /// Builds labels in a fixed order: remote sensor, then sub controller, then main
        /// controller. A controller counts only when its code is above zero. Wireless codes get a
        /// dashed line of width 2, other codes get a solid line of width 1, and the remote sensor
        /// is always solid with width 1.
        /// </summary>
        private List<ControllerRenderInfo> GetControllersToRender(IndoorViewModel indoor)
        {
            var controllers = new List<ControllerRenderInfo>();

            if (indoor.RemoteSensor)
            {
                controllers.Add(new ControllerRenderInfo() { Text = indoor.RemoteSensorModelAbbreviation, LineStyle = System.Drawing.Drawing2D.DashStyle.Solid, LineWidth = 1 });
            }

            if (indoor.SubController > 0)
            {
                controllers.Add(new ControllerRenderInfo()
                { Text = Mounting.Indoor.GetControllerIdentifier(indoor.SubController), LineStyle = TControllerTypes.IsWireless(indoor.SubController) ? System.Drawing.Drawing2D.DashStyle.Dash : System.Drawing.Drawing2D.DashStyle.Solid, LineWidth = TControllerTypes.IsWireless(indoor.SubController) ? 2 : 1 });
            }

            if (indoor.MainController > 0)
            {
                controllers.Add(new ControllerRenderInfo()
                { Text = Mounting.Indoor.GetControllerIdentifier(indoor.MainController), LineStyle = TControllerTypes.IsWireless(indoor.MainController) ? System.Drawing.Drawing2D.DashStyle.Dash : System.Drawing.Drawing2D.DashStyle.Solid, LineWidth = TControllerTypes.IsWireless(indoor.MainController) ? 2 : 1 });
            }

            return controllers;
        }
        #endregion
    }
}
