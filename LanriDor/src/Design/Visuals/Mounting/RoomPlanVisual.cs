/*
 * Shows a room as a rectangle sized from its model's Width and Length divided by the system scale
 * and rotated about its view model's location. It is filled with translucent white, outlined in
 * green and labelled with its model name under its screen bounds. RotatableItem holds the shared
 * geometry: subclasses supply Bounds relative to the location plus the world corners, and the base
 * turns them into screen points, rotated hit tests, bounding points, selection handles and the
 * rotation-handle position. RoomPlan caches its bounds in RefreshBounds and rebuilds them on
 * Width, Length and scale changes. After size changes, at construction and while selected during
 * rendering, it shifts itself sideways one unit at a time until its bounding box meets no other
 * room on the same layer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using Vrf;
using Vrf.Design;
using Vrf.Design.Actions;
using static Vrf.Design.Drawing;
using Vrf.Design.Snaps;
using LanriDor.Design.Tools;
using LanriDor.Design.Tools.Mounting;
using Vrf.Presentation.ViewModels.Mounting;
using Rectangle = Vrf.Rectangle;

namespace LanriDor.Design.Visuals.Mounting
{
    [Tool(typeof(RotatableItemTool<RoomPlan, RoomPlanViewModel>))]
    [SplitTool(typeof(RotatableItemTool<RoomPlan, RoomPlanViewModel>))]
    sealed class RoomPlan : RotatableItem
    {
        private Size2D _size;
        /// <summary>
        /// Centred on the origin, so adding ViewModel.Location gives the world rectangle.
        /// </summary>
        private Rectangle _bounds;

        public RoomPlan(MountingDrawing drawing, Layer layer, RoomPlanViewModel viewModel) : base(drawing, layer, viewModel)
        {
            // Width and Length changes rebuild the cached bounds and repeat the overlap push-off.
            NotifyPropertyChanged.Subscribe(viewModel.Model, "Length",
                (o, e) =>
                {
                    RefreshBounds();
                    CheckOtherRoomsLocations();
                });
            NotifyPropertyChanged.Subscribe(viewModel.Model, "Width",
                (o, e) =>
                {
                    RefreshBounds();
                    CheckOtherRoomsLocations();
                });
            // Fills _bounds before anything reads Bounds.
            RefreshBounds();
            CheckOtherRoomsLocations();
        }

        private new MountingDrawing Drawing { get { return (MountingDrawing)base.Drawing; } }

        public override Rectangle Bounds
        {
            get { return _bounds; }
        }

        protected internal override Color Color
        {
            get
            {
                if (Highlighted) return HighlightedColor;

                return Color.Green;
            }
        }

        public override void Activate()
        {
            base.Activate();
            // A scale change alters the room's world size, so the cache is rebuilt; Deactivate
            // removes the handler.
            Drawing.SystemPart.ScaleChanged += ScaleChanged;
        }

        public override void Deactivate()
        {
            base.Deactivate();
            Drawing.SystemPart.ScaleChanged -= ScaleChanged;
        }

        internal new RoomPlanViewModel ViewModel
        {
            get { return (RoomPlanViewModel)base.ViewModel; }
        }

        protected override void RenderVisual(Graphics g, IViewport viewport)
        {
            // A selected room re-runs the overlap push-off on each render, so one placed onto
            // another is shifted clear before it is drawn.
            if (Selected) CheckOtherRoomsLocations();
            var locationPoint = viewport.ToScreen(ViewModel.Location);
            var points = GetScreenPoints(viewport);
            // Corners are rotated in screen space about the screen location by the view model's
            // Rotation.
            var rotatedPoints = MathUtils.RotatePoints(locationPoint, points, ViewModel.Rotation);
            using (var plainPen = new Pen(Color, 2))
            {
                using (var plainBrush = new SolidBrush(Color.FromArgb(200, Color.White)))
                {
                    g.FillPolygon(plainBrush, rotatedPoints.Select(point => (PointF)point).ToArray());
                }
            }
            // Selected rooms get a 3-pixel outline instead of 2, with inset alignment requested
            // for the stroke.
            using (var pen = new Pen(Color, ViewModel.Selected ? 3 : 2) { Alignment = PenAlignment.Inset })
            {
                DrawClosedLines(g, pen, rotatedPoints);
            }

            base.RenderVisual(g, viewport);

            Rectangle screenBounds = GetScreenBounds(viewport);
            // The label thickness is 0.1 world units divided by the system scale, expressed in
            // pixels.
            var scaledThickness = viewport.ToScreen(0.1 / Drawing.SystemPart.Scale);
            // The anchor is the bottom center of the unrotated screen bounds; Near line alignment
            // makes the text hang below the room.
            var textPos = new Point2D(screenBounds.X + screenBounds.Width/2, screenBounds.Y + screenBounds.Height);
            var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Near };
            using (var secondaryBrush = new SolidBrush(Color.FromArgb(200, 255, 255, 255)))
            {
                secondaryBrush.Color = Color.FromArgb(127, 255, 255, 255);
                viewport.DrawTextInScreen(g, textPos, ViewModel.ModelName, new SolidBrush(Color), scaledThickness, format, secondaryBrush, 9, 36);
            }
        }

        public void OnSystemChanged(object sender, EventArgs e)
        {
            CheckOtherRoomsLocations();
        }

        private void CheckOtherRoomsLocations()
        {
            if (ViewModel.System != null)
            {
                // Other rooms are all RoomPlan visuals on this layer with a different view model;
                // the query is lazy, so the loop condition re-evaluates intersections after each
                // move.
                var otherRoomViewModels = Layer.Visuals.OfType<RoomPlan>().Where(v => ViewModel != v.ViewModel);
                // The colliding set is fixed at the start and is not recomputed inside the loop.
                var collisionsList = otherRoomViewModels.Where(rv => BoundingBox.IntersectsWith(rv.BoundingBox)).ToArray();
                // This counts every other room, not only colliding ones; the loop itself only runs
                // while an intersection remains.
                int collisionsCount = otherRoomViewModels.Count();

                if (collisionsCount > 0)
                {
                    while (otherRoomViewModels.Where(rv => BoundingBox.IntersectsWith(rv.BoundingBox)).ToArray().Length > 0)
                    {
                        // The edges span the horizontal extent of the initially colliding rooms,
                        // using Width / 2 on either side of each location.
                        double leftEdge = collisionsList.Min(r => r.ViewModel.Location.X - (r.ViewModel.Width / 2));
                        double rightEdge = collisionsList.Max(r => r.ViewModel.Location.X + (r.ViewModel.Width / 2));
                        foreach (var collision in collisionsList)
                        {
                            // Each pass steps this room 1 unit toward the shorter way out, once
                            // per colliding room. Example: others span 0..100 and this room spans
                            // 80..100, so rightMovement = 100-80 = 20 and leftMovement = 100-0 =
                            // 100, and it steps right.
                            double rightMovement = rightEdge - (ViewModel.Location.X - (ViewModel.Width / 2));
                            double leftMovement = (ViewModel.Location.X + (ViewModel.Width / 2)) - leftEdge;
                            if (rightMovement < leftMovement)
                            {
                                ViewModel.Location = ViewModel.Location.Add(1, 0);
                            }
                            else
                            {
                                ViewModel.Location = ViewModel.Location.Subtract(1, 0);
                            }
                        }
                    }
                }
            }
        }        

        protected override Point2D[] GetWorldPoints(IViewport viewport)
        {
            // These are world corners of the unrotated room: the cached bounds moved to the
            // location.
            var rect = Bounds;
            rect.Location = ViewModel.Location.Add(rect.Location);
            if (Drawing.System.UnitsMinSizeEnabled)
            {
                // With the minimum-size option on, a side shorter than its proportional 25-pixel
                // minimum is enlarged and recentred on the location, so small rooms keep a minimum
                // on-screen size.
                Size2D minSize = MathUtils.ScaleRectProportionally(viewport.ToWorld(25), rect.Width, rect.Height);
                if (rect.Width < minSize.Width)
                {
                    rect.Width = minSize.Width;
                    rect.X = ViewModel.Location.X - minSize.Width*0.5;
                }
                if (rect.Height < minSize.Height)
                {
                    rect.Height = minSize.Height;
                    rect.Y = ViewModel.Location.Y - minSize.Height*0.5;
                }
            }
            return rect.Corners;
        }

        private void RefreshBounds()
        {
            var scale = Drawing.SystemPart.Scale;
            // Example: Width 4000 and Length 3000 at scale 100 give a 40 by 30 box starting at
            // (-20, -15).
            _size = new Size2D(ViewModel.Width/scale, ViewModel.Length/scale);
            var location = new Point2D(-ViewModel.Width/2/scale, -ViewModel.Length/2/scale);
            _bounds = new Rectangle(location, _size);
        }

        private void ScaleChanged(object s, ValueChangedEventArgs<double> e)
        {
            RefreshBounds();
            // The bounds are refreshed first so that listeners reacting to OnBoundsChanged see the
            // new size.
            OnBoundsChanged();
        }
    }

    public abstract class RotatableItem : SystemVisual
    {
        /// <summary>
        /// The rectangle is unrotated and relative to ViewModel.Location.
        /// </summary>
        public abstract Rectangle Bounds { get; }

        protected internal abstract Color Color { get; }

        protected RotatableItem(VrfDrawing drawing, Layer layer, RotatableItemViewModel viewModel) : base(drawing, layer, viewModel)
        {
        }

        public new RotatableItemViewModel ViewModel
        {
            get { return (RotatableItemViewModel)base.ViewModel; }
        }

        public override void Activate()
        {
            base.Activate();
            NotifyPropertyChanged.Subscribe(ViewModel, "Location", ViewModelOnLocationChanged);
            NotifyPropertyChanged.Subscribe(ViewModel, "Rotation", ViewModelOnRotationChanged);
        }

        public override void Deactivate()
        {
            NotifyPropertyChanged.Unsubscribe(ViewModel, "Location", ViewModelOnLocationChanged);
            NotifyPropertyChanged.Unsubscribe(ViewModel, "Rotation", ViewModelOnRotationChanged);
            base.Deactivate();
        }

        public override bool HitTest(Point2D worldPoint, IViewport viewport)
        {
            Point2D screenPoint = viewport.ToScreen(worldPoint);
            // The rotation is undone instead of rotating the shape: the screen point is turned by
            // -Rotation about the screen location and tested against the unrotated screen bounds.
            return GetScreenBounds(viewport).Contains(MathUtils.RotatePoint(viewport.ToScreen(ViewModel.Location), screenPoint, -ViewModel.Rotation));
        }

        public override IEnumerable<Point2D> GetBoundingPoints()
        {
            Rectangle bounds = Bounds;
            bounds.Location = bounds.Location.Add(ViewModel.Location);
            // The corners are moved to the location and then rotated by +Rotation about it.
            return MathUtils.RotatePoints(ViewModel.Location, bounds.GetCorners(), ViewModel.Rotation);
        }        

        public Point2D GetWarningLocation(IViewport viewport)
        {
            // Takes the third of the unrotated world corners and rotates it by -Rotation about the
            // location.
            var worldPoints = GetWorldPoints(viewport);
            Point2D point = worldPoints[2];
            return MathUtils.RotatePoint(ViewModel.Location, point, -ViewModel.Rotation);
        }

        protected Rectangle GetScreenBounds(IViewport viewport)
        {
            IEnumerable<Point2D> screenPoints = GetScreenPoints(viewport);
            return screenPoints.GetBounds();
        }

        protected Point2D[] GetScreenPoints(IViewport viewport)
        {
            Point2D[] points = GetWorldPoints(viewport);
            return viewport.ToScreen(points).ToArray();
        }

        protected void DrawClosedLines(Graphics g, Pen pen, Point2D[] points)
        {
            // DrawLines joins consecutive points and the extra segment closes the outline from the
            // last point back to the first; GDI+ needs at least two points here.
            var rotated = Array.ConvertAll(points, x => (PointF)x);
            g.DrawLines(pen, rotated);
            g.DrawLine(pen, rotated[0], rotated[rotated.Length-1]);
        }

        protected abstract Point2D[] GetWorldPoints(IViewport viewport);

        protected override ObjectSnapPoint GetSnapPointCore(Point2D worldPoint, Pair<Point2D>? worldLine, double snapDistance)
        {
            if (worldPoint.Distance(ViewModel.Location) <= snapDistance)
            {
                return new ObjectSnapPoint(Drawing, ViewModel.Location, this, GetType().GetProperty("Location"));
            }

            return base.GetSnapPointCore(worldPoint, worldLine, snapDistance);
        }

        protected override IEnumerable<Point2D> GetSelectionPoints(IViewport viewport)
        {
            Point2D[] boundsPoints = GetWorldPoints(viewport);
            // Selection handles use -Rotation, whereas GetBoundingPoints rotates by +Rotation.
            boundsPoints = MathUtils.RotatePoints(ViewModel.Location, boundsPoints, -ViewModel.Rotation);
            return boundsPoints;
        }

        internal Point2D GetRotationPointLocation(IViewport viewport)
        {
            Point2D viewModelLocation = viewport.ToScreen(ViewModel.Location);
            Rectangle bounds = GetScreenBounds(viewport);
            // The rotation handle sits 8 pixels above the top of the unrotated screen bounds,
            // level with the location horizontally, and is returned in world units.
            return viewport.ToWorld(new Point2D(viewModelLocation.X, bounds.Top - 8));
        }

        private void ViewModelOnLocationChanged(object sender, PropertyChangedEventArgs e)
        {
            // Location and Rotation both move the rotated corners, so each change raises
            // OnBoundsChanged.
            OnBoundsChanged();
        }

        private void ViewModelOnRotationChanged(object sender, PropertyChangedEventArgs e)
        {
            OnBoundsChanged();
        }
    }
}
