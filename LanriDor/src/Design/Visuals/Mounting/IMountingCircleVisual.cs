/*
 * Contract for mounting circle visuals, which expose a float radius.
 */
namespace LanriDor.Design.Visuals.Mounting
{
	interface IMountingCircleVisual
	{
		float Radius { get; }
	}
}
