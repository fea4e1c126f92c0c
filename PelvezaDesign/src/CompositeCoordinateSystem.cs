/*
 * Chains two coordinate systems. ToWorld runs the base conversion first and feeds its result to
 * the child; ToLocal runs child then base, so a round trip undoes the steps in mirror order. Both
 * systems must be set before any conversion, because the constructor's default null base would
 * fail on the first call.
 */
namespace Vrf.Design
{
	public sealed class CompositeCoordinateSystem : ICoordinateSystem
	{
		public CompositeCoordinateSystem(ICoordinateSystem childCoordinateSystem, ICoordinateSystem baseCoordinateSystem = null)
		{
			BaseCoordinateSystem = baseCoordinateSystem;
			ChildCoordinateSystem = childCoordinateSystem;
		}
		public ICoordinateSystem ChildCoordinateSystem { get; set; }
		public ICoordinateSystem BaseCoordinateSystem { get; set; }

		Size2D ICoordinateSystem.ToWorld(Size2D screenSize)
		{
			var tmp = BaseCoordinateSystem.ToWorld(screenSize);

			return ChildCoordinateSystem.ToWorld(tmp);
		}
		Vector2D ICoordinateSystem.ToWorld(Vector2D screenVector)
		{
			var tmp = BaseCoordinateSystem.ToWorld(screenVector);

			return ChildCoordinateSystem.ToWorld(tmp);
		}
		Point2D ICoordinateSystem.ToWorld(Point2D screenPoint)
		{
			var tmp = BaseCoordinateSystem.ToWorld(screenPoint);

			return ChildCoordinateSystem.ToWorld(tmp);
		}
		Size2D ICoordinateSystem.ToLocal(Size2D worldSize)
		{
			var tmp = ChildCoordinateSystem.ToLocal(worldSize);

			return BaseCoordinateSystem.ToLocal(tmp);
		}
		Vector2D ICoordinateSystem.ToLocal(Vector2D worldVector)
		{
			var tmp = ChildCoordinateSystem.ToLocal(worldVector);

			return BaseCoordinateSystem.ToLocal(tmp);
		}
		Point2D ICoordinateSystem.ToLocal(Point2D worldPoint)
		{
			var tmp = ChildCoordinateSystem.ToLocal(worldPoint);

			return BaseCoordinateSystem.ToLocal(tmp);
		}
	}
}
