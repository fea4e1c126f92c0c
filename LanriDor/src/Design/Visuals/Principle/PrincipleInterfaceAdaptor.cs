/*
 * Draws and hit-tests a square adaptor marker on a principle drawing, sized from the drawing's
 * major grid step and centred on the model's location. The square is kept in a private rectangle
 * that the constructor sets and the model's Location change handler moves, so the handler must be
 * subscribed between Activate and Deactivate. Snapping and coloured outlines apply only while the
 * drawing's active schema is Wires. Grid occupancy reports the centre plus the corners of the
 * square and of three shrunken copies of it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using Vrf;
using Vrf.Core;
using Vrf.Design;
using static Vrf.Design.Drawing;
using Vrf.Design.Snaps;
using LanriDor.Design.Tools.Principle;
using Rectangle = Vrf.Rectangle;

namespace LanriDor.Design.Visuals.Principle
{
    [Tool(typeof (PrincipleItemTool<PrincipleInterfaceAdaptor, InterfaceAdaptorModel>))]
    internal sealed class PrincipleInterfaceAdaptor : InterfaceAdapter, IGridObject
    {
        private Rectangle _bounds;

        /// <summary>
        /// The side is MajorGridStep/2.5 truncated to int: a step of 50 gives 20, so the square
        /// starts 10 units left of and above the location.
        /// </summary>
        public PrincipleInterfaceAdaptor(VrfDrawing drawing, Layer layer, InterfaceAdaptorModel model) : base(drawing, layer, model)
        {
            var size = (int) (Drawing.MajorGridStep/2.5);
            _bounds = new Rectangle(Model.Location.Subtract(size/2.0), new Size2D(size, size));
        }

        public PrincipleDrawing Drawing
        {
            get { return (PrincipleDrawing) base.Drawing; }
        }

        public override Rectangle Bounds
        {
            get { return _bounds; }
        }

        /// <summary>
        /// Subscribing here and unsubscribing in Deactivate keeps one handler per activation;
        /// activating twice without deactivating would attach it twice.
        /// </summary>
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

        /// <summary>
        /// Matches when the point lies inside the square grown by snapDistance, edges included, and
        /// snaps to Location through reflection on the Location property.
        /// </summary>
        protected override ObjectSnapPoint GetSnapPointCore(Point2D worldPoint, Pair<Point2D>? worldLine, double snapDistance)
        {
            if (Drawing.ActiveSchema == ActiveSchema.Wires)
            {
                var snapRect = _bounds;
                snapRect.Inflate(snapDistance, snapDistance);
                if (snapRect.X <= worldPoint.X && worldPoint.X <= snapRect.Right &&
                    snapRect.Y <= worldPoint.Y && worldPoint.Y <= snapRect.Bottom)
                {
                    return new ObjectSnapPoint(Drawing, Location, this, GetType().GetProperty("Location"));
                }
            }

            return null;
        }

        /// <summary>
        /// Besides the centre and outer corners, yields the corners after shrinking by
        /// MinorGridStep on both axes, then on Y only, then on X only.
        /// </summary>
        public IEnumerable<Point2D> GetOccupiedPoints()
        {
            yield return Location;

            Rectangle rect = Bounds;
            foreach (Point2D point in rect.GetCorners())
                yield return point;

            rect.Inflate(-Drawing.MinorGridStep, -Drawing.MinorGridStep);
            foreach (Point2D point2D in rect.GetCorners())
                yield return point2D;

            rect = Bounds;
            rect.Inflate(0, -Drawing.MinorGridStep);
            foreach (Point2D point2D in rect.GetCorners())
                yield return point2D;

            rect = Bounds;
            rect.Inflate(-Drawing.MinorGridStep, 0);
            foreach (Point2D point2D in rect.GetCorners())
                yield return point2D;
        }

        /// <summary>
        /// Outside the Wires schema the outline is a fixed translucent grey; inside it, the item
        /// colour is used, three units wide when selected.
        /// </summary>
        protected override void RenderVisual(Graphics g, IViewport viewport)
        {
            Pen outline = new Pen(Color.FromArgb(128, 187, 187, 187));
            if (Drawing.ActiveSchema == ActiveSchema.Wires)
            {
                outline = new Pen(Color, Selected ? 3 : 1) {Alignment = PenAlignment.Inset};
            }

            // The label sits at the horizontal centre of the square's top edge, and far line
            // alignment places the text's bottom at that point.
            var textPoint = new Point2D(Location.X, _bounds.Y);

            StringFormat format = new StringFormat
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Far
            };

            viewport.FillRectangle(g, new SolidBrush(Color.FromArgb(100, 255, 255, 255)), _bounds);
            viewport.DrawRectangle(g, outline, _bounds);
            viewport.DrawText(g, textPoint, Model.ModelName, new SolidBrush(outline.Color), 11, format);
        }

        private void ModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only the position is recentred; the size fixed in the constructor is kept.
            if (e.PropertyName == "Location")
            {
                _bounds.Location = Location.Subtract(Bounds.Width/2);
            }
        }
    }
}
