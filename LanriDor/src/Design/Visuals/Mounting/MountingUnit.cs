/*
 * Provides shared geometry, hit testing and rendering for units placed in a mounting drawing.
 * Bounds are kept in world units relative to the unit location. RefreshBounds computes them by
 * dividing the model's width, depth and connection offsets by the drawing scale, and it runs on
 * construction and on every ScaleChanged event while the unit is active. GetScreenBounds turns
 * those bounds into a screen box at least 25 pixels a side. As a side effect it also stores the
 * rotation handle location that RotationPointLocation returns. RenderVisual draws a halo, a center
 * mark and an optional extension outline around the subclass's RenderUnit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using DevExpress.XtraEditors;
using Vrf;
using Vrf.Core;
using Vrf.Design;
using LanriDor.Design.Tools.Mounting;
using Rectangle = Vrf.Rectangle;

namespace LanriDor.Design.Visuals.Mounting
{
    internal abstract class MountingUnit<TModel> : VrfUnit<TModel>, IMountingUnit<TModel>
        where TModel : IVrfUnitModel
    {
        #region Constructors

        protected MountingUnit(MountingDrawing drawing, Vrf.Design.Drawing.Layer layer, TModel model)
            : base(drawing, layer, model)
        {
            // Computing bounds here means Bounds is populated from construction, before any scale
            // change has fired.
            RefreshBounds();
        }

        #endregion

        #region Properties

        public new MountingDrawing Drawing
        {
            get { return (MountingDrawing)base.Drawing; }
        }

        /// <summary>
        /// Set only as a side effect of GetScreenBounds, which runs on each render, hit test and
        /// warning lookup; before the first such call it holds the default Point2D.
        /// </summary>
        public Point2D RotationPointLocation
        {
            get { return _rotationPointLocation; }
        }

        public double Rotation
        {
            get { return Model.Rotation; }
            set { Model.Rotation = value; }
        }

        public override Rectangle Bounds
        {
            get { return _bounds; }
        }

        #endregion

        #region Methods

        #region Overrides

        /// <summary>
        /// Takes the on-screen box size back to world units, offsets Location by half its width and
        /// height, then rotates that point about Location by the negated rotation.
        /// </summary>
        public override Point2D GetWarningLocation(IViewport viewport)
        {
            Rectangle screenBounds = viewport.ToWorld(GetScreenBounds(viewport));
            Point2D center = Location.Add(screenBounds.Width / 2d, screenBounds.Height / 2d);
            return Location.RotatePoint(center, -Rotation);
        }

        public void Rotate(double angle)
        {
            Model.Rotate(angle);
        }

        public override void Activate()
        {
            base.Activate();
            // Paired with the removal in Deactivate, so an inactive unit stops refreshing its
            // bounds when the scale changes.
            Drawing.ScaleChanged += ScaleChanged;
        }

        public override void Deactivate()
        {
            Drawing.ScaleChanged -= ScaleChanged;
            base.Deactivate();
        }

        public override bool HitTest(Point2D worldPoint, IViewport viewport)
        {
            Point2D screenPoint = viewport.ToScreen(worldPoint);
            // Rather than rotating the box, rotates the clicked screen point about the unit's
            // screen location by the negated rotation and tests it against the unrotated screen
            // bounds. Those bounds include the 25-pixel minimum, so small units stay clickable.
            return GetScreenBounds(viewport).Contains(viewport.ToScreen(Location).RotatePoint(screenPoint, -Rotation));
        }

        public override IEnumerable<Point2D> GetBoundingPoints()
        {
            Rectangle bounds = Bounds;
            // Bounds are stored relative to Location, so they are shifted to world position before
            // the corners are rotated by Rotation about Location.
            bounds.Location = (bounds.Location.Add(Location));

            Point2D[] rectanglePoints = bounds.GetCorners();
            
            // Now Rotate the points around model Location
            return Location.RotatePoints(rectanglePoints ,Rotation);
        }

        #endregion

        public void RefreshBounds()
        {
            double scale = Drawing.Scale;
            var size = new Size2D(Model.Width / scale, Model.Depth / scale);
            // The box starts at the negated connection offset, which places the model's connection
            // point on Location. Example: width 600, ConnectionX 150 and scale 10 give a box 60
            // wide starting at x = -15.
            var location = new Point2D(-Model.ConnectionX / scale, -Model.ConnectionY / scale);
            _bounds = new Rectangle(location, size);
        }

        #endregion

        #region MountingUnit<TModel> Members

        protected virtual Point2D TextLocation { get; set; }
        protected virtual double ExtensionLineOffset
        {
            get { return -5; }
        }

        protected Rectangle GetScreenBounds(IViewport viewport)
        {
            const double minimumSideLength = 25;
            Rectangle bounds = Bounds;
            bounds.Location = (Location.Add(bounds.Location));
            Point2D point = viewport.ToScreen(Location);
            Rectangle screenBounds = viewport.ToScreen(bounds);
            // When the scaled width is below 25 pixels, the box is widened to 25 and shifted so
            // the connection point keeps its fraction of the width. Example: ConnectionX 150 of
            // width 600 gives X = point.X - 25 * 0.25 = point.X - 6.25.
            if (screenBounds.Width < minimumSideLength)
            {
                screenBounds.Width = minimumSideLength;
                screenBounds.X = point.X - minimumSideLength * (Model.ConnectionX / Model.Width);
            }
            if (screenBounds.Height < minimumSideLength)
            {
                screenBounds.Height = minimumSideLength;
                // Example: ConnectionY / Depth = 0.2 gives Y = point.Y - 25 + 5 = point.Y - 20.
                screenBounds.Y = (point.Y - screenBounds.Height) + minimumSideLength * (Model.ConnectionY / Model.Depth);
            }
            // Stores the handle at the unit's screen X and 8 pixels less than the box's Top,
            // converted back to world units; RotationPointLocation reads this value.
            _rotationPointLocation = viewport.ToWorld((new Point2D(point.X, screenBounds.Top - 8)));
            return screenBounds;
        }

        protected abstract void RenderUnit(Graphics graphics, IViewport viewport, Point2D[] points, Rectangle bounds);

        protected void DrawClosedLines(Graphics g, Pen pen, Point2D[] points)
        {
            // Draws the open polyline first, then a segment from the last point back to the first
            // to close the shape; this indexes pts[0], so points must not be empty.
            PointF[] pts = Array.ConvertAll(points, point => (PointF)point);
            g.DrawLines(pen, pts);
            g.DrawLine(pen, pts[0], pts[pts.Length - 1]);
        }


        protected virtual void DisplayText(Graphics g, IViewport viewport, Rectangle boundingBox)
        {
            double outlineWidth = viewport.ToScreen(0.1 / Drawing.Scale);
            Brush background = new SolidBrush(Color.FromArgb(0x7F, 255, 255, 255));
            // Text is anchored at the horizontal center of the box's bottom edge. TextLocation
            // advances by each drawn block's height, so the next block and any subclass text
            // reading TextLocation stack below.
            Point2D location = boundingBox.Location.Add(boundingBox.Width / 2, boundingBox.Height);
            var sf = new StringFormat
                        {
                            Alignment = StringAlignment.Center,
                            LineAlignment = StringAlignment.Near
                        };
            Rectangle textRect = viewport.DrawTextInScreen(g, location, Model.ModelName, new SolidBrush(Color), outlineWidth, sf, background, 8, 36);
            TextLocation = location.Add(0, textRect.Height);
            if (Drawing.ActiveSchema == SchemaType.Schematic && System.ShowCapacities)
            {
                string capacityText = string.Format("{0:0.00} {1}", Model.Capacity, TSApplication.Instance.translateString(929));
                // Capacity is drawn in blue when corrected or distributed cooling values are
                // shown, and in red otherwise.
                var color = (System.ShowCorrectedCoolingValues || System.ShowDistributedCoolingValues)
                                ? Brushes.Blue
                                : Brushes.Red;
                textRect = viewport.DrawTextInScreen(g, TextLocation, capacityText, color, outlineWidth/2, sf, background, 8, 36);

                TextLocation = TextLocation.Add(0, textRect.Height);
            }
        }



        #endregion

        #region VrfUnit<TModel> Members

        protected override sealed void RenderVisual(Graphics g, IViewport viewport)
        {
            Point2D point = viewport.ToScreen(Location);
            Rectangle screenBounds = GetScreenBounds(viewport);
            // These screen corners, rotated about the unit's screen location, are used for the
            // halo and are passed unchanged to RenderUnit.
            Point2D[] rectanglePoints = screenBounds.GetCorners().RotatePoints(point, Rotation);
            var lightHalo = new SolidBrush(Color.FromArgb(200, Color.White));
            Pen p = new Pen(Color, 2);
            var rect = new RectangleF((PointF)(point.Add(-2.5, -2.5)), new SizeF(5, 5));
            g.FillPolygon(lightHalo, rectanglePoints.Select(point1 => (PointF) (point1)).ToArray());
            // Four 70-degree arcs starting at 10, 100, 190 and 280 degrees on a 5-pixel square
            // around the location form a broken circle that marks the unit position.
            g.DrawArc(p, rect, 10, 70);
            g.DrawArc(p, rect, 100, 70);
            g.DrawArc(p, rect, 190, 70);
            g.DrawArc(p, rect, 280, 70);

            var pointModel = Model.GetAutoElevationPoint();
            // The auto-elevation point is drawn only in the schematic view, and only when its
            // owner's visual is a communication visual.
            if (pointModel != null && Drawing.ActiveSchema == SchemaType.Schematic)
            {
                if (Drawing.GetVisualFromModel(pointModel.Owner) is IVrfCommunication<IVrfCommunicationModel>
                    owner)
                    owner.CommunicationPoints.RenderCommunicationPoint(g, viewport, pointModel);
            }

            RenderUnit(g, viewport, rectanglePoints, screenBounds);

            if (Model.IsExtension)
            {
                // The box is inflated by ExtensionLineOffset, -5 by default, before the dashed
                // outline is drawn; the pen is 2 wide when selected and 1 otherwise.
                screenBounds.Inflate(ExtensionLineOffset, ExtensionLineOffset);
                p = new Pen(Color.Black, Selected ? 2 : 1)
                {
                    Alignment = PenAlignment.Inset,
                    DashStyle = DashStyle.Dash
                };
                var points = viewport.ToScreen(Location).RotatePoints(screenBounds.GetCorners(), Rotation);
                DrawClosedLines(g, p, points);
            }
        }

        #endregion

        Vrf.Design.Drawing.Layer IVrfVisual<TModel>.Layer
        {
            get { return base.Layer; }
        }

        private void ScaleChanged(object s, Vrf.Design.ValueChangedEventArgs<double> e)
        {
            RefreshBounds();
            // Bounds are recomputed first so that listeners notified of the change read the new
            // values.
            OnBoundsChanged();
        }

        #region Fields

        private Point2D _rotationPointLocation;
        private Rectangle _bounds;

        #endregion
    }
}
