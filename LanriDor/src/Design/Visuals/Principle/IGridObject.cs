/*
 * Contract for principle objects that report the grid points they occupy.
 */
using System.Collections.Generic;
using System.Drawing;

namespace LanriDor.Design.Visuals.Principle
{
	interface IGridObject
	{
		IEnumerable<Point> GetOccupiedPoints();
	}
}
