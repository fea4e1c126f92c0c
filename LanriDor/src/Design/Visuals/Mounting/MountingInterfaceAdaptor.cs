/*
 * Draws an interface adaptor on a mounting drawing as a filled, outlined box with the model name
 * as its label. The world size is the model's width and height divided by the drawing scale.
 * Bounds are recomputed on construction and whenever the scale changes while the visual is active.
 * Rendering enforces a minimum on-screen size and writes that box back into the world bounds, so
 * Bounds matches the box last drawn.
 */
namespace LanriDor.Design.Visuals.Mounting
{
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Linq;
    using Vrf;
    using Vrf.Core;
    using Vrf.Design;
    using static Vrf.Design.Drawing;
    using LanriDor.Design;
    using LanriDor.Design.Tools;
    using Rectangle = Vrf.Rectangle;

    [Tool(typeof(VrfItemTool<MountingInterfaceAdaptor, InterfaceAdaptorModel>))]
    internal sealed class MountingInterfaceAdaptor : InterfaceAdapter, IMovable
    {
        #region Fields

        private Size2D _size;
        private Rectangle _bounds;

        #endregion Fields

        #region Constructors

        public MountingInterfaceAdaptor(MountingDrawing drawing, Layer layer, InterfaceAdaptorModel model)
            : base(drawing, layer, model)
        {
            this.RefreshBounds();
        }

        #endregion Constructors

        #region Properties

        public MountingDrawing Drawing
        {
            get { return (MountingDrawing)base.Drawing; }
        }

        #endregion Properties

        #region Methods

        public override void Activate()
        {
            base.Activate();
            // Paired with the unsubscribe in Deactivate, so scale changes refresh the bounds only
            // while the visual is active.
            this.Drawing.ScaleChanged += this.ScaleChanged;
        }

        public override void Deactivate()
        {
            base.Deactivate();
            this.Drawing.ScaleChanged -= this.ScaleChanged;
        }

        protected override void RenderVisual(Graphics g, IViewport viewport)
        {
            var screenBounds = this.GetScreenBounds(viewport);
            // The label height is 0.1 drawing units divided by the scale, converted to screen
            // units.
            var fontSize = viewport.ToScreen(0.1 / this.Drawing.Scale);
            var brush = new SolidBrush(Color.FromArgb(200, 255, 255, 255));
            var pen = new Pen(this.Color, this.Selected ? 3 : 2) { Alignment = PenAlignment.Inset };

            // The label is anchored at the horizontal centre of the box's bottom edge.
            var center = new Point2D(screenBounds.X + (screenBounds.Width / 2), screenBounds.Y + screenBounds.Height);
            var sf = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Near };

            g.FillPolygon(brush, screenBounds.GetCorners().Select(point => (PointF)point).ToArray());
            g.DrawRectangle(pen, (float)screenBounds.X, (float)screenBounds.Y, (float)screenBounds.Width, (float)screenBounds.Height);


            // The same brush is reused with a lower alpha as the label's background.
            brush.Color = Color.FromArgb(127, 255, 255, 255);
            viewport.DrawTextInScreen(g, center, this.Model.ModelName, new SolidBrush(this.Color), fontSize, sf, brush, 8, 36);
        }

        private void RefreshBounds()
        {
            // Example: a model 2 wide and 1 high at scale 0.5 gives a world size of 4 by 2.
            this._size = new Size2D(this.Model.Width / this.Drawing.Scale, this.Model.Height / this.Drawing.Scale);
            var location = this.Location;
            // Centres the box on Location; for example, location (10, 10) with size 4 by 2 gives a
            // corner at (8, 9).
            var position = new Point2D(location.X - (this._size.Width / 2), this.Location.Y - (this._size.Height / 2));
            this._bounds = new Rectangle(position, this._size);
        }

        private void ScaleChanged(object s, ValueChangedEventArgs<double> e)
        {
            this.RefreshBounds();
            this.OnBoundsChanged();
        }

        private Rectangle GetScreenBounds(IViewport viewport)
        {
            var screenSize = viewport.ToScreen(this._size);
            // Abs makes the height positive when the screen conversion returns a negative one; the
            // width is left as converted.
            screenSize.Height = screenSize.Height.Abs();

            // Each side is at least 25 screen units; for example, 10 by 40 becomes 25 by 40.
            if (screenSize.Width < 25)
            {
                screenSize.Width = 25;
            }

            if (screenSize.Height < 25)
            {
                screenSize.Height = 25;
            }

            var screenPosition = viewport.ToScreen(this.Location);
            screenPosition.X -= screenSize.Width / 2;
            screenPosition.Y -= screenSize.Height / 2;

            var screenBounds = new Rectangle(screenPosition, screenSize);
            // Overwrites the world bounds with the enforced on-screen box, which stays in effect
            // until the next render or scale change.
            this._bounds = viewport.ToWorld(screenBounds);

            return screenBounds;
        }

        #endregion Methods

        #region Properties

        public override Rectangle Bounds
        {
            get { return this._bounds; }
        }

        #endregion Properties
    }
}
