/*
 * Contract for principle circle visuals, which expose an integer radius.
 */
namespace LanriDor.Design.Visuals.Principle
{
	interface IPrincipleCircleVisual
	{
		int Radius { get; }
	}
}
