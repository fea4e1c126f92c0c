/*
 * Contract for a communication create tool that raises NeedPointTypeToInsert and ends drawing on a
 * viewport.
 */
using System;

namespace LanriDor.Design.Tools
{
	interface ICommunicationCreateTool
	{
		event EventHandler<PointTypeEventArgs> NeedPointTypeToInsert;
		void EndDrawing(Vrf.IViewport pnlCanvas);
	}
}
