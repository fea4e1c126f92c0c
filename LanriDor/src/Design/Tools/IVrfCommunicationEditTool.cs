/*
 * Contract for editing communication lines: add a point of a given type at a snap point, drop a
 * visual of type T there, and expose a command parameter.
 */
using Vrf.Core;
using Vrf.Design.Snaps;

namespace LanriDor.Design.Tools
{
	interface IVrfCommunicationEditTool
	{
		object CommandParameter { get; }

		void AddNewCommunicationPoint(PointType newPointType, ObjectSnapPoint snapPoint, Vrf.IViewport viewport);
		void DropVisual<T>(ObjectSnapPoint snapPoint, Vrf.IViewport viewport);
	}
}
