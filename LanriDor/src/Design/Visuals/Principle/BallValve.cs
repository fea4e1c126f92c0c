/*
 * Draws and edits a ball valve symbol on a principle drawing, centred on its view model's
 * Location. The radius is half the system's minor grid step. Hit testing, snapping, bounds and
 * selection corners are all worked out from Location and that radius. Activate subscribes to
 * Location changes so that moving the valve raises a bounds change, and Deactivate removes that
 * subscription. ExtensionBallValve draws the same symbol with an "E" label added.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Vrf;
using Vrf.Design;
using Layer = Vrf.Design.Drawing.Layer;
using Vrf.Design.Snaps;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Principle;
using LanriDor.Design.Tools;
using LanriDor.Design.Tools.Principle;

namespace LanriDor.Design.Visuals.Principle
{
    [Tool(typeof(VrfItemTool<BallValve, SimpleBallValveViewModel>))]
    internal class BallValve : SystemVisual, IGridObject, IWarningsOwner, IPrincipleCircleVisual
    {

        readonly int _radius;

        public BallValve(PrincipleDrawing drawing, Layer layer, SimpleBallValveViewModel viewModel)
            : base(drawing, layer, viewModel)
        {
            // Integer division: a minor step of 5 gives a radius of 2. The value is fixed at
            // construction and does not follow later grid changes.
            _radius = Drawing.System.MinorGridStep / 2;
        }

        public PrincipleDrawing Drawing
        {
            get { return (PrincipleDrawing)base.Drawing; }
        }

        public new SimpleBallValveViewModel ViewModel
        {
            get { return (SimpleBallValveViewModel)base.ViewModel; }
        }

        public int Radius
        {
            get { return _radius; }
        }

        #region Visual overrides
        public override void Activate()
        {
            base.Activate();
            // This subscription must be paired with the Unsubscribe in Deactivate. Without that
            // pairing, the handler stays attached to the view model after the visual is
            // deactivated.
            Vrf.NotifyPropertyChanged.Subscribe(ViewModel, "Location", ViewModelOnLocationChanged);
        }

        public override void Deactivate()
        {
            base.Deactivate();
            Vrf.NotifyPropertyChanged.Unsubscribe(ViewModel, "Location", ViewModelOnLocationChanged);
        }

        #endregion

        #region Warning location

        public Point2D GetWarningLocation(Vrf.IViewport viewport)
        {
            return ViewModel.Location;
        }

        #endregion

        public IEnumerable<Point> GetOccupiedPoints()
        {
            yield return ViewModel.Location;
        }
        public override bool HitTest(Point2D worldPoint, Vrf.IViewport viewport)
        {
            // The test is inclusive and done in world units, so the clickable disc does not change
            // with zoom.
            return ((Point2D)ViewModel.Location).Distance(worldPoint) <= Radius;
        }

        public override IEnumerable<Point2D> GetBoundingPoints()
        {
            return new Point2D[]
                       {
                           ViewModel.Location.Subtract(Radius),
                           ViewModel.Location.Add(Radius)
                       };
        }

        protected override ObjectSnapPoint GetSnapPointCore(Point2D worldPoint, Pair<Point2D>? worldLine, double snapDistance)
        {
            // A snap targets the centre only when the cursor is within snapDistance of it;
            // otherwise the base class decides.
            if (worldPoint.Distance(ViewModel.Location) <= snapDistance)
            {
                return new ObjectSnapPoint(
                    Drawing,
                    ViewModel.Location,
                    this,
                    GetType().GetProperty("Location"));
            }
            return base.GetSnapPointCore(worldPoint, worldLine, snapDistance);
        }

        protected override void RenderVisual(Graphics g, Vrf.IViewport viewport)
        {
            double radius = Radius;
            var color = GetColor();
            // A selected valve is outlined with a 3-pixel pen instead of 1.
            var pen = new Pen(color, ViewModel.Selected ? 3 : 1);
            viewport.DrawCircle(g, pen, Brushes.White, ViewModel.Location, radius);
            // From here radius holds the diameter d. The rectangle is d/1.5 wide and d/3 high,
            // centred on Location. For a radius of 2, d is 4, giving a rectangle about 2.67 by
            // 1.33.
            radius *= 2;
            var trianglePen = new Pen(color);
            var rect = new Vrf.Rectangle(
                ViewModel.Location.X - radius / 3,
                ViewModel.Location.Y - radius / 6,
                radius / 1.5,
                radius / 3);
            // The two diagonals plus the two vertical edges form a bow-tie: two triangles meeting
            // at the centre. They are drawn after the white-filled circle so they stay visible.
            viewport.DrawLine(g, trianglePen, new Point2D(rect.Left, rect.Top), new Point2D(rect.Right, rect.Bottom));
            viewport.DrawLine(g, trianglePen, new Point2D(rect.Right, rect.Bottom), new Point2D(rect.Right, rect.Top));
            viewport.DrawLine(g, trianglePen, new Point2D(rect.Right, rect.Top), new Point2D(rect.Left, rect.Bottom));
            viewport.DrawLine(g, trianglePen, new Point2D(rect.Left, rect.Bottom), new Point2D(rect.Left, rect.Top));
            base.RenderVisual(g, viewport);
        }

        protected override IEnumerable<Point2D> GetSelectionPoints(Vrf.IViewport viewport)
        {
            // Four corners of the square of side 2*Radius enclosing the circle.
            return new Vrf.Rectangle(ViewModel.Location.X - Radius, ViewModel.Location.Y - Radius, Radius*2, Radius*2).Corners;
        }

        internal Color GetColor()
        {
            // Colour precedence: a highlight wins, then extension valves are dark grey, and
            // everything else is black.
            if (Highlighted)
                return HighlightedColor;
            if (ViewModel.IsExtension())
                return Color.DarkGray;
            return Color.Black;
        }

        #region View model events
        private void ViewModelOnLocationChanged(object sender, PropertyChangedEventArgs e)
        {
            // Bounds, hit testing and selection all derive from Location, so any move must raise a
            // bounds change.
            OnBoundsChanged();
        }
        #endregion
    }

    /// <summary>
    /// Draws the same valve as its base, then adds an "E" label in the same colour as the symbol.
    /// </summary>
    [Tool(typeof(VrfItemTool<ExtensionBallValve, ExtensionBallValveViewModel>))]
    internal sealed class ExtensionBallValve : BallValve
    {
        public ExtensionBallValve(PrincipleDrawing drawing, Layer layer, ExtensionBallValveViewModel viewModel)
            : base(drawing, layer, viewModel)
        {
        }

        public new ExtensionBallValveViewModel ViewModel
        {
            get { return (ExtensionBallValveViewModel)base.ViewModel; }
        }

        protected override void RenderVisual(Graphics g, Vrf.IViewport viewport)
        {
            base.RenderVisual(g, viewport);

            var color = GetColor();

            // The label offset is fixed in world units and does not scale with Radius.
            var location = new Point2D(ViewModel.Location.X + 0.4, ViewModel.Location.Y + 4);
            var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            // The text is size 6 and is centred both ways on the offset point.
            viewport.DrawText(g, location, "E", new SolidBrush(color), 6, format);
        }
    }
}
