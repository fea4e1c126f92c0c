

/*
 * Snap points that remember the visual they belong to and, optionally, a property. The
 * intersection variant draws its polar snap first and then an X-shaped mark at Location.
 */
using System.Drawing;
using System.Reflection;

namespace Vrf.Design.Snaps
{
	public class ObjectSnapPoint : SnapPoint
	{
		private readonly Visual _owner;
		private readonly PropertyInfo _property;

		public ObjectSnapPoint(Drawing drawing, Point2D location, Visual owner, PropertyInfo property = null)
			: base(drawing, location)
		{
			_owner = owner;
			_property = property;
		}

		public Visual Owner
		{
			get { return _owner; }
		}

		public PropertyInfo Property
		{
			get { return _property; }
		}
	}

	public sealed class ObjectIntersectionSnapPoint : ObjectSnapPoint
	{


		public ObjectIntersectionSnapPoint(Drawing drawing, Point2D location, Visual owner, PropertyInfo property = null)
			: base(drawing, location, owner, property)
		{
		}

		/// <summary>
		/// Set only from inside the assembly, and DoRender dereferences it, so it must be assigned
		/// before rendering.
		/// </summary>
		public PolarSnapPoint PolarSnap { get; internal set; }

		protected override void DoRender(Graphics g, IViewport viewport)
		{
			PolarSnap.Render(g, viewport);

			// Six screen units are converted to a world length, so the mark keeps the same
			// on-screen size at any zoom.
			var markSize = ViewportExtensions.ToWorld(viewport, 6.0);

			// The thick lime strokes are drawn first and the thin green ones over them, so each
			// line shows green with a lime edge.
			var markPen = new Pen(Color.Lime, 3);

			GraphicsExtensions.DrawLine(viewport, g, markPen, MathExtensions.Subtract(Location, markSize), MathExtensions.Add(Location, markSize));
			GraphicsExtensions.DrawLine(viewport, g, markPen, MathExtensions.Add(Location, markSize, -markSize), MathExtensions.Add(Location, -markSize, markSize));

			markPen = Pens.Green;

			GraphicsExtensions.DrawLine(viewport, g, markPen, MathExtensions.Subtract(Location, markSize), MathExtensions.Add(Location, markSize));
			GraphicsExtensions.DrawLine(viewport, g, markPen, MathExtensions.Add(Location, markSize, -markSize), MathExtensions.Add(Location, -markSize, markSize));
		}
	}
}
