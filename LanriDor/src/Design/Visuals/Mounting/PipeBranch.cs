/*
 * Draws a pipe branch point: a fixed-size circle at the view model's location, with a triangle or
 * header symbol inside it and the branch code optionally beside it. The colour comes from the
 * state of the outgoing pipe. Radius is 10 screen pixels; dividing by zoom, the screen length of
 * one world unit, turns it into world size, so the symbol keeps its screen size at any zoom. Hit
 * testing, snapping and selection points work around the same location. Between Activate and
 * Deactivate, changes to the view model's Location raise OnBoundsChanged so that the drawing
 * refreshes the bounds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using LanriDor.Design.Tools;
using LanriDor.Design.Tools.Mounting;
using Vrf;
using Vrf.Core;
using Vrf.Design;
using Vrf.Design.Snaps;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using Rectangle = Vrf.Rectangle;

namespace LanriDor.Design.Visuals.Mounting
{
    [Tool(typeof(ItemTool<PipeBranch, PipeBranchViewModel>))]
    [SplitTool(typeof(ItemTool<PipeBranch, PipeBranchViewModel>))]
    internal sealed class PipeBranch : SystemVisual, IMountingCircleVisual, IWarningsOwner
    {
        public PipeBranch(MountingDrawing drawing, Drawing.Layer layer, PipeBranchViewModel viewModel)
            : base(drawing, layer, viewModel)
        {
        }

        public MountingDrawing Drawing
        {
            get { return (MountingDrawing)base.Drawing; }
        }

        public float Radius
        {
            get { return 10; }
        }

        public override void Activate()
        {
            base.Activate();
            // The subscription is keyed by the property name, so it has to match the view model's
            // "Location" property; Deactivate removes it with the same key.
            NotifyPropertyChanged.Subscribe(ViewModel, "Location", ViewModelOnLocationChanged);
        }

        public override void Deactivate()
        {
            base.Deactivate();           
            NotifyPropertyChanged.Unsubscribe(ViewModel, "Location", ViewModelOnLocationChanged);
        }

        #region Snapping
        /// <summary>
        /// Snaps to the branch centre when the point lies within snapDistance of it; otherwise the
        /// base snapping decides.
        /// </summary>
        protected override ObjectSnapPoint GetSnapPointCore(Point2D worldPoint, Pair<Point2D>? worldLine, double snapDistance)
        {
            if ((worldPoint - ViewModel.Location).Length <= snapDistance)
            {
                return new ObjectSnapPoint(Drawing, ViewModel.Location, this, GetType().GetProperty("Location"));
            }

            return base.GetSnapPointCore(worldPoint, worldLine, snapDistance);
        }
        #endregion

        #region IWarningsOwner Implementation
        public Point2D GetWarningLocation(IViewport viewport)
        {
            return ViewModel.Location;
        }
        #endregion

        #region Visual Overrides
        public override bool HitTest(Point2D worldPoint, IViewport viewport)
        {
            // Radius is converted to world units, so the hit area is a 10 px circle on screen.
            return (ViewModel.Location - worldPoint).Length <= viewport.ToWorld(Radius);
        }

        /// <summary>
        /// A missing pipe is shown orange, the same as an undefined direction, and an erroneous one
        /// red. In other states, an extension is dark gray, a 3-way pipe dark orchid and any other
        /// pipe blue.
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
                    default:
                        if (ViewModel.IsExtension())
                        {
                            return Color.DarkGray;
                        }

                        return pipe.Is3Way ? Color.DarkOrchid : Color.Blue;
                }
            }

            return Color.Orange;
        }

        public override IEnumerable<Point2D> GetBoundingPoints()
        {
            return new Point2D[]
                       {
                           ViewModel.Location
                       };
        }

        protected override void RenderVisual(Graphics g, IViewport viewport)
        {
            var branchType = ViewModel.BranchType;
            var outgoingPipe = ViewModel.GetOutgoingPipe();
            Color color = GetColor(outgoingPipe);
            // The outline is 3 px when selected and 1 px otherwise, in the highlight colour while
            // highlighted.
            var pen = new Pen(Highlighted ? HighlightedColor : color, ViewModel.Selected ? 3 : 1);
            
            // draw circle
            GraphicsExtensions.DrawFixedCircle(viewport, g, pen, Brushes.White, ViewModel.Location, Radius);

            // An undefined branch type draws only the empty circle.
            if (branchType != PipeBranchType.Undefined)
            {
                // For example, a zoom of 2 gives a 10 px radius of 5 world units.
                var zoom = viewport.ToScreen(1);

                if (!ViewModel.IsHeader)
                {
                    // draw triangle
                    var activeCyclePipeBrush = new SolidBrush(Color.FromArgb(200, Highlighted ? HighlightedColor : color));
                    // An outdoor-side branch gets a filled arrow. Otherwise the colours are
                    // inverted: the circle is filled and the arrow is drawn in white over it.
                    if (branchType == PipeBranchType.OutdoorSide)
                    {
                        GraphicsExtensions.FillPolygon(viewport, g, activeCyclePipeBrush, GetTriangle(outgoingPipe, zoom));
                    }
                    else
                    {
                        GraphicsExtensions.FillFixedCircle(viewport, g, activeCyclePipeBrush, ViewModel.Location, Radius);
                        GraphicsExtensions.FillPolygon(viewport, g, Brushes.White, GetTriangle(outgoingPipe, zoom));
                    }
                }
                else if (ViewModel.HeaderIsPaired)
                {
                    // In world units scaled by zoom, "2x" sits 10/3.5 ≈ 2.9 px from the centre.
                    // The header box spans 8 px on the other side of the centre and is 10 px wide,
                    // from about -5.3 to +4.7 px.
                    GraphicsExtensions.DrawFixedString(viewport, g, "2x", Radius/1.75, new SolidBrush(color), 
                        ViewModel.Location.X, ViewModel.Location.Y + Radius/3.5/zoom, 
                        new StringFormat{Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center});

                    RenderHeader(g, viewport, new Rectangle(ViewModel.Location.X - Radius/1.875/zoom,
                                                              ViewModel.Location.Y - Radius/1.25/zoom, Radius/zoom, Radius/1.25/zoom), pen);
                }
                else 
                {
                    // An unpaired header uses a wider box of 13.3 px by 10 px: X from -6.7 to +6.7
                    // px, Y from -8 to +2 px around the centre.
                    RenderHeader(g, viewport, new Rectangle(ViewModel.Location.X - Radius/1.5/zoom, 
                                                              ViewModel.Location.Y - Radius/1.25/zoom, Radius/0.75/zoom, Radius/zoom), pen);
                }

                string code = ViewModel.Code;
                float codeValue;
                // A non-numeric code, or a code of zero or less, is not shown.
                if (Drawing.System.ShowBranchModels && !string.IsNullOrEmpty(code) && float.TryParse(code, out codeValue) && codeValue > 0)
                {
                    // The label is pushed diagonally past the circle by the radius plus
                    // fieldDistance/1.5 on each axis. The field distance, 0.05/scale, is half the
                    // value used for wire labels.
                    var fieldDistance = 0.05/Drawing.SystemPart.Scale;
                    var backgroundBrush = new SolidBrush(Color.FromArgb(127, 255, 255, 255));
                    var loc = new Vrf.Point2D(ViewModel.Location.X + Radius/zoom + fieldDistance/1.5, ViewModel.Location.Y + Radius/zoom + fieldDistance/1.5);
                    var format = new StringFormat
                    {
                        Alignment = StringAlignment.Center,
                        LineAlignment = StringAlignment.Near,
                    };

                    GraphicsExtensions.DrawText(viewport, g, loc, code, Brushes.DimGray,
                        fieldDistance, format, backgroundBrush, 9, 36);
                }
            }

            base.RenderVisual(g, viewport);
        }

        /// <summary>
        /// Selection corners form a square of two radii per side; at zoom 2 that is 10×10 world
        /// units centred on the location.
        /// </summary>
        protected override IEnumerable<Point2D> GetSelectionPoints(IViewport viewport)
        {
            var size = viewport.ToWorld((double)Radius);
            var rectSize = size*2;
            var rect = new Rectangle(ViewModel.Location.X - size, ViewModel.Location.Y - size, rectSize, rectSize);
            return rect.GetCorners();
        }
        #endregion

        internal PipeBranchViewModel ViewModel
        {
            get { return (PipeBranchViewModel) base.ViewModel; }
        }

        #region Utility
        /// <summary>
        /// Draws a comb: a line along the box's bottom edge plus vertical ticks at a quarter, half,
        /// three quarters and the full width from the left. Each tick runs from the box's vertical
        /// middle to Top + Height.
        /// </summary>
        private void RenderHeader(Graphics g, IViewport viewport, Rectangle rect, Pen pen)
        {
            GraphicsExtensions.DrawLine(viewport, g, pen, rect.Left, rect.Bottom, rect.Right, rect.Bottom);
            GraphicsExtensions.DrawLine(viewport, g, pen, rect.Right, rect.Top + (rect.Height / 2), rect.Right, rect.Top + rect.Height);
            GraphicsExtensions.DrawLine(viewport, g, pen, rect.Right - (rect.Width / 2), rect.Top + (rect.Height / 2), rect.Right - (rect.Width / 2), rect.Top + rect.Height); 
            GraphicsExtensions.DrawLine(viewport, g, pen, rect.Right - (rect.Width / 2), rect.Top + (rect.Height / 2), rect.Right - (rect.Width / 2), rect.Top + rect.Height);
            GraphicsExtensions.DrawLine(viewport, g, pen, rect.Right - (rect.Width / 4 * 3), rect.Top + (rect.Height / 2), rect.Right - (rect.Width / 4 * 3), rect.Top + rect.Height);
            GraphicsExtensions.DrawLine(viewport, g, pen, rect.Right - (rect.Width / 4), rect.Top + (rect.Height / 2), rect.Right - (rect.Width / 4), rect.Top + rect.Height);
        }

        /// <summary>
        /// The polygon starts at the centre, goes to the lower left (-6,+6 px), the tip (0,-8 px)
        /// and the lower right (+6,+6 px), and closes back at the centre, which gives a notched
        /// arrowhead. It is rotated to the pipe's direction. A direction of positive infinity is
        /// treated as 0, so the arrow then stays unrotated.
        /// </summary>
        private IEnumerable<Point2D> GetTriangle(PipeViewModel pipe, double zoom)
        {
            var radius = Radius;
            var points = new[]
                       {
                           ViewModel.Location,
                           new Point2D(ViewModel.Location.X - radius*0.6/zoom, ViewModel.Location.Y + radius*0.6/zoom),
                           new Point2D(ViewModel.Location.X, ViewModel.Location.Y - radius*0.8/ zoom),
                           new Point2D(ViewModel.Location.X + radius*0.6/zoom, ViewModel.Location.Y + radius*0.6/zoom)
                       };
            
            double alpha = ViewModel.GetDirection(pipe);
            if (double.IsPositiveInfinity(alpha))
            {
                alpha = 0;
            }

            return MathUtils.RotatePoints(ViewModel.Location, points, alpha);
        }

        /// <summary>
        /// Moving the branch moves its bounds, so a location change is reported as a bounds change.
        /// </summary>
        private void ViewModelOnLocationChanged(object sender, PropertyChangedEventArgs e)
        {
            OnBoundsChanged();
        }
        #endregion
    }
}
