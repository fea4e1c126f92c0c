/*
 * Contract for objects that give the point where a warning is placed for a viewport.
 */
using Vrf;

namespace LanriDor.Design.Visuals
{
	interface IWarningsOwner
	{
		Point2D GetWarningLocation(IViewport viewport);
	}
}
