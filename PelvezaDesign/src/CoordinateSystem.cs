/*
 * Maps screen coordinates to world coordinates by subtracting Origin, dividing by Zoom and
 * negating Y, so world Y grows upward; ToLocal reverses this. Sizes and vectors skip the origin.
 * With Origin (100,100) and Zoom 2, screen (120,80) becomes world (10,10), and ToLocal maps it
 * back to (120,80).
 */
namespace Vrf.Design
{
	public sealed class CoordinateSystem : ICoordinateSystem
	{
		public CoordinateSystem()
		{
			// A zoom of 1 gives an unscaled mapping until Zoom is set.
			Zoom = 1;
		}
		public Point2D Origin { get; set; }
		public double Zoom { get; set; }

		#region ICoordinateSystem Members

		public Size2D ToWorld(Size2D screenSize)
		{
			return new Size2D(screenSize.Width / Zoom, -screenSize.Height / Zoom);
		}
		public Vector2D ToWorld(Vector2D screenVector)
		{
			return new Vector2D(screenVector.X / Zoom, -screenVector.Y / Zoom);
		}
		public Point2D ToWorld(Point2D screenPoint)
		{
			return new Point2D((screenPoint.X - Origin.X) / Zoom, -(screenPoint.Y - Origin.Y) / Zoom);
		}
		public Size2D ToLocal(Size2D worldSize)
		{
			return new Size2D(worldSize.Width * Zoom, -worldSize.Height * Zoom);
		}
		public Vector2D ToLocal(Vector2D worldVector)
		{
			return new Vector2D(worldVector.X * Zoom, -worldVector.Y * Zoom);
		}
		public Point2D ToLocal(Point2D worldPoint)
		{
			var targetOrigin = Origin;

			return new Point2D(targetOrigin.X + worldPoint.X * Zoom, Origin.Y - worldPoint.Y * Zoom);
		}

		#endregion
	}
}
