/*
 * Minimal viewport that owns a CoordinateSystem and has settable bounds, zero snap distance and
 * never reports running slowly. MoveToPoint is not supported and always throws
 * InvalidOperationException.
 */
using System;


namespace Vrf.Design
{
	public sealed class SimpleViewport : IViewport
	{
		private readonly CoordinateSystem _coordinateSystem;
		public SimpleViewport()
		{
			_coordinateSystem = new CoordinateSystem();
		}
		public CoordinateSystem CoordinateSystem
		{
			get { return _coordinateSystem; }
		}
		ICoordinateSystem IViewport.CoordinateSystem
		{
			// The interface property returns the same instance as the public one.
			get { return CoordinateSystem; }
		}
		public Rectangle Bounds { get; set; }

		public double SnapDistance
		{
			get { return 0; }
		}

		public bool IsRunningSlowly
		{
			get { return false; }
		}

		public bool IsSlowRenderMode { get; set; }

		public void MoveToPoint(Point2D worldPoint, Point2D? screenPoint = null)
		{
			throw new InvalidOperationException();
		}
	}
}
