/*
 * Represents a unit in the principle diagram as a fixed square, four minor grid steps wide,
 * centred on the model's location, and uses that square for hit testing, snapping, occupied grid
 * points and drawing. The square is set up in the constructor and moved by the model's
 * PropertyChanged handler, which is attached in Activate and removed in Deactivate. RenderVisual
 * draws the background, then RenderText and RenderUnit, which take turns shrinking the area left
 * for the unit image, then the outline and the image.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using Vrf;
using Vrf.Core;
using Vrf.Design;
using static Vrf.Design.Drawing;

namespace LanriDor.Design.Visuals.Principle
{
    internal abstract class PrincipleUnit<TModel> : VrfUnit<TModel>, IPrincipleUnit<TModel> where TModel : IVrfUnitModel
    {
        private Vrf.Rectangle _bounds;

        protected PrincipleUnit(VrfDrawing drawing, Layer layer, TModel model) : base(drawing, layer, model)
        {
            // Side length is four minor grid steps; with a step of 10 the square is 40 wide and is
            // offset by 20 from the location so it stays centred.
            var snapDist = Drawing.MinorGridStep * 4;
            _bounds = new Vrf.Rectangle(model.Location.Subtract(snapDist/2), new Size2D(snapDist, snapDist));       
        }

        public new PrincipleDrawing Drawing
        {
            get { return (PrincipleDrawing)base.Drawing; }
        }

        /// <summary>
        /// Offsets by half the square plus half the error icon (converted from screen to world
        /// units), so the icon sits just past the square's corner instead of over it.
        /// </summary>
        public override Point2D GetWarningLocation(IViewport viewport)
        {
            var w = TImages.Error.Size;
            return Location.Add(Bounds.Width / 2 + viewport.ToWorld(w.Width) / 2, Bounds.Height / 2 + viewport.ToWorld(w.Height) / 2);
        }

        public override void Activate()
        {
            base.Activate();
            Model.PropertyChanged += ModelOnPropertyChanged;            
        }

        public override void Deactivate()
        {
            base.Deactivate();
            Model.PropertyChanged -= ModelOnPropertyChanged;
        }

        public override Vrf.Rectangle Bounds
        {
            get { return _bounds; }
        }

        public override System.Collections.Generic.IEnumerable<Point2D> GetBoundingPoints()
        {
            return _bounds.GetCorners();
        }

        /// <summary>
        /// The viewport is ignored, so a hit is decided by the square alone, whatever the zoom.
        /// </summary>
        public override bool HitTest(Point2D worldPoint, IViewport viewport)
        {
            return _bounds.Contains(worldPoint);
        }

        /// <summary>
        /// Any point within snapDistance of the square snaps to the unit's centre, reported against
        /// its Location property; only points outside that fall back to the base snap.
        /// </summary>
        protected override Vrf.Design.Snaps.ObjectSnapPoint GetSnapPointCore(Point2D worldPoint, Pair<Point2D>? worldLine, double snapDistance)
        {
            Vrf.Rectangle r = _bounds;
            r.Inflate(snapDistance, snapDistance);

            if (r.X <= worldPoint.X && worldPoint.X <= r.Right && r.Y <= worldPoint.Y && worldPoint.Y <= r.Bottom)
                return new Vrf.Design.Snaps.ObjectSnapPoint(Drawing, Location, this, GetType().GetProperty("Location"));
            
            return base.GetSnapPointCore(worldPoint, worldLine, snapDistance);
        }

        /// <summary>
        /// Yields the centre plus the corners of four rectangles: the square, the square shrunk by
        /// one grid step on both axes, on Y only and on X only. With side 40 and step 10 the
        /// corners fall at offsets 0, 10, 30 and 40 along the edges, giving 17 points.
        /// </summary>
        public IEnumerable<Point2D> GetOccupiedPoints()
        {
            yield return Location;

            var r = Bounds;
            var corners = r.GetCorners();
            foreach (var c in corners)
            {
                yield return c;
            }

            r.Inflate(-Drawing.MinorGridStep, -Drawing.MinorGridStep);
            corners = r.GetCorners();
            foreach (var c in corners)
            {
                yield return c;
            }

            r = Bounds;
            r.Inflate(0, -Drawing.MinorGridStep);
            corners = r.GetCorners();
            foreach (var c in corners)
            {
                yield return c;
            }

            r = Bounds;
            r.Inflate(-Drawing.MinorGridStep, 0);
            corners = r.GetCorners();
            foreach (var c in corners)
            {
                yield return c;
            }
        }

        protected virtual Point2D TextLocation { get; set; }

        /// <summary>
        /// Each text line shifts the image area down by the text height and narrows it by the same
        /// amount. With a text height of 12, Y grows by 12, X by 6, and width and height each lose
        /// 12, so the image area keeps its shape.
        /// </summary>
        protected virtual void RenderText(Graphics g, IViewport viewport, ref Vrf.Rectangle imageBounds)
        {
            var f = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Far };
            var l = Location;
            Point2D p = new Point2D(l.X, Location.Y - Bounds.Width / 2);
            var t = viewport.DrawText(g, p, Model.ModelName, Brushes.Black, 10d, f);

            imageBounds.Y += t.Height;
            imageBounds.X += t.Height / 2;
            imageBounds.Height -= t.Height;
            imageBounds.Width -= t.Height;

            if (Drawing.ActiveSchema == DrawingSchema.System && System.ShowCapacities)
            {
                // Blue marks corrected or distributed cooling values; red marks the plain
                // capacity.
                var brush = System.ShowCorrectedCoolingValues || System.ShowDistributedCoolingValues
                    ? Brushes.Blue
                    : Brushes.Red;
                string s = string.Format("{0:0.00} {1}", Model.Capacity, TSApplication.Instance.translateString(929));
                t = viewport.DrawText(g, new Point2D(Location.X, imageBounds.Y), s, brush, 10d, f);

                imageBounds.Y += t.Height;
                imageBounds.X += t.Height / 2;
                imageBounds.Height -= t.Height;
                imageBounds.Width -= t.Height;
            }
        }

        /// <summary>
        /// Override point for subclasses; it receives the image area already reduced by the text.
        /// </summary>
        protected virtual void RenderUnit(Graphics g, IViewport viewport, ref Vrf.Rectangle imageBounds)
        {
        }
        
        protected override void RenderVisual(Graphics g, IViewport viewport)
        {
            viewport.FillRectangle(g, new SolidBrush(Color.FromArgb(128, 255, 255, 255)), _bounds);

            Vrf.Rectangle imageBounds = _bounds;
            RenderText(g, viewport, ref imageBounds);
            RenderUnit(g, viewport, ref imageBounds);

            // Selected units get a 3-pixel outline. Extension units get a dashed one.
            Pen pen = new Pen(Color, Selected ? 3 : 1);
            pen.Alignment = PenAlignment.Outset;
            if (Model.IsExtension)
                pen.DashPattern = new float[] { 4, 2 };
            viewport.DrawRectangle(g, pen, _bounds);
            // The image is drawn last, into whatever area the text and unit rendering left.
            viewport.DrawImage(g, Model.Image, imageBounds, 0d);
        }


        /// <summary>
        /// Only a Location change moves the square, and the size is kept. Changes made while the
        /// unit is inactive are missed, because the handler is detached.
        /// </summary>
        protected virtual void ModelOnPropertyChanged(Object s, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Location")
            {
                _bounds.Location = Location.Subtract(Bounds.Width / 2);
            }
        }

        Layer IVrfVisual<TModel>.Layer
        {
            get { return Layer; }
        }
    }
}
