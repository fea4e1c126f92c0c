using System.Drawing;
using System.Drawing.Drawing2D;

namespace Vrf.Design.Snaps
{
	/// <summary>
	/// Projection of the cursor onto the polar ray that leaves BaseSnap at Angle degrees.
	/// </summary>
	public class PolarSnapPoint : SnapPoint
	{
		public PolarSnapPoint(Drawing drawing, Point2D location, SnapPoint baseSnap, double angle)
			: base(drawing, location)
		{
			BaseSnap = baseSnap;
			Angle = angle;
		}

		public SnapPoint BaseSnap { get; private set; }

		public double Angle { get; private set; }

		/// <summary>
		/// Draws the dashed polar line from the base to the snap location, then the marker.
		/// </summary>
		protected override void DoRender(Graphics g, IViewport viewport)
		{
			using (var pen = new Pen(Color.Lime) { DashStyle = DashStyle.Dash })
				GraphicsExtensions.DrawLine(viewport, g, pen, BaseSnap.Location, Location);

			base.DoRender(g, viewport);
		}
	}

	/// <summary>
	/// Crossing of two polar lines.
	/// </summary>
	public sealed class PolarIntersectionSnapPoint : SnapPoint
	{
		public PolarIntersectionSnapPoint(Drawing drawing, Point2D location, PolarSnapPoint basePolarSnap1, PolarSnapPoint basePolarSnap2)
			: base(drawing, location)
		{
			BasePolarSnap1 = basePolarSnap1;
			BasePolarSnap2 = basePolarSnap2;
		}

		public PolarSnapPoint BasePolarSnap1 { get; private set; }

		public PolarSnapPoint BasePolarSnap2 { get; private set; }

		protected override void DoRender(Graphics g, IViewport viewport)
		{
			BasePolarSnap1.Render(g, viewport);
			BasePolarSnap2.Render(g, viewport);
		}
	}
}
