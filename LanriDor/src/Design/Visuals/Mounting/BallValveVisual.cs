/*
 * Draws a mounting ball valve as a circle of fixed screen size around its view model's location,
 * with a bow-tie mark inside. The design surface hit-tests, snaps to and selects the valve through
 * that single point. Activate subscribes to the view model's Location changes so that every move
 * raises OnBoundsChanged, and Deactivate removes that subscription. The extension variant reuses
 * the same drawing and adds a centred letter below the middle. Both pick their color through
 * GetColor: the highlight color first, then dark gray for extension valves, else black.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using Vrf;
using Vrf.Design;
using static Vrf.Design.Drawing;
using Vrf.Design.Snaps;
using LanriDor.Design.Tools;
using LanriDor.Design.Tools.Mounting;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels.Mounting;
using Rectangle = Vrf.Rectangle;

namespace LanriDor.Design.Visuals.Mounting
{
    [Tool(typeof(ItemTool<BallValve, SimpleBallValveViewModel>))]
    class BallValve : SystemVisual, IMountingCircleVisual, IWarningsOwner
    {
        public BallValve(VrfDrawing drawing, Layer layer, SimpleBallValveViewModel viewModel) : base(drawing, layer, viewModel)
        {
        }

        public new MountingDrawing Drawing { get { return (MountingDrawing)base.Drawing; } }

        /// <summary>
        /// Radius is in screen pixels, not world units; callers convert it with viewport.ToWorld,
        /// so the valve keeps the same on-screen size at every zoom.
        /// </summary>
        public float Radius { get { return 10; } }

        public new SimpleBallValveViewModel ViewModel { get { return (SimpleBallValveViewModel)base.ViewModel; } }

        public override void Activate()
        {
            base.Activate();
            // A move changes the single point returned by GetBoundingPoints, so the bounds must be
            // refreshed on each Location change.
            NotifyPropertyChanged.Subscribe(ViewModel, "Location", ViewModelOnLocationChanged);
        }

        public override void Deactivate()
        {
            base.Deactivate();
            NotifyPropertyChanged.Unsubscribe(ViewModel, "Location", ViewModelOnLocationChanged);
        }

        public Point2D GetWarningLocation(IViewport viewport)
        {
            return ViewModel.Location;
        }

        protected override ObjectSnapPoint GetSnapPointCore(Point2D worldPoint, Pair<Point2D>? worldLine, double snapDistance)
        {
            // Within snapDistance the snap binds to this visual's Location property, which is
            // found by reflection on the runtime type; otherwise the base snapping decides.
            if (worldPoint.Distance(ViewModel.Location) <= snapDistance)
            {
                return new ObjectSnapPoint(Drawing, ViewModel.Location, this, GetType().GetProperty("Location"));
            }

            return base.GetSnapPointCore(worldPoint, worldLine, snapDistance);
        }

        public override bool HitTest(Point2D worldPoint, IViewport viewport)
        {
            // The hit area is the drawn circle: at a zoom where one pixel is 0.5 world units,
            // points within 5 units of the center hit.
            return ViewModel.Location.Distance(worldPoint) <= viewport.ToWorld(Radius);
        }

        public override IEnumerable<Point2D> GetBoundingPoints()
        {
            // Only the center counts for bounds, since the circle's extent is a screen size rather
            // than a world size.
            return new[] {ViewModel.Location};
        }

        protected override void RenderVisual(Graphics g, IViewport viewport)
        {
            double radius = Radius;
            var color = GetColor();
            var pen = new Pen(color, ViewModel.Selected ? 3f : 1f);
            // The 20-pixel diameter converted to world units, used to size the inner mark.
            var diameter = viewport.ToWorld(radius*2);
            viewport.DrawFixedCircle(g, pen, Brushes.White, ViewModel.Location, radius);
            var blackPen = new Pen(color);
            // The mark box is two thirds of the diameter wide and one third high, centred on the
            // location; the four lines join its corners diagonally and along its left and right
            // sides, forming two triangles that meet at the center.
            var rect = new Rectangle(ViewModel.Location.X - diameter/3, ViewModel.Location.Y - diameter/6, diameter/1.5, diameter/3);
            viewport.DrawLine(g, blackPen, new Point2D(rect.Left, rect.Top), new Point2D(rect.Right, rect.Bottom));
            viewport.DrawLine(g, blackPen, new Point2D(rect.Right, rect.Bottom), new Point2D(rect.Right, rect.Top));
            viewport.DrawLine(g, blackPen, new Point2D(rect.Right, rect.Top), new Point2D(rect.Left, rect.Bottom));
            viewport.DrawLine(g, blackPen, new Point2D(rect.Left, rect.Bottom), new Point2D(rect.Left, rect.Top));
            base.RenderVisual(g, viewport);
        }

        protected override IEnumerable<Point2D> GetSelectionPoints(IViewport viewport)
        {
            // Selection handles sit at the corners of the square that encloses the on-screen
            // circle, in world units.
            double selectorRadius = viewport.ToWorld(Radius);
            double diameter = selectorRadius*2;
            var rect = new Rectangle(ViewModel.Location.X - selectorRadius, ViewModel.Location.Y - selectorRadius, diameter, diameter);
            return rect.Corners;
        }

        internal Color GetColor()
        {
            if (Highlighted) return HighlightedColor;

            return ViewModel.IsExtension() ? Color.DarkGray : Color.Black;
        }

        private void ViewModelOnLocationChanged(object sender, PropertyChangedEventArgs e)
        {
            OnBoundsChanged();
        }
    }

    [Tool(typeof(ItemTool<ExtensionBallValve, ExtensionBallValveViewModel>))]
    sealed class ExtensionBallValve : BallValve
    {
        public ExtensionBallValve(VrfDrawing drawing, Layer layer, ExtensionBallValveViewModel viewModel) : base(drawing, layer, viewModel)
        {
        }

        public new ExtensionBallValveViewModel ViewModel { get { return (ExtensionBallValveViewModel)base.ViewModel; } }

        protected override void RenderVisual(Graphics g, IViewport viewport)
        {
            base.RenderVisual(g, viewport);
            var color = GetColor();
            // This is the screen length of one world unit, so Radius / 2 / strokeThickness turns a
            // 5-pixel offset into world units and the letter stays 5 pixels off center at any
            // zoom.
            double strokeThickness = viewport.ToScreen(1);
            var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            viewport.DrawFixedString(g, "E", Radius / 1.75, new SolidBrush(color), ViewModel.Location.X, ViewModel.Location.Y + Radius / 2 / strokeThickness, format);
        }
    }
}
