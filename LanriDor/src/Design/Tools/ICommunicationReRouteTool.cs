
/*
 * Contract for a re-route tool whose drawing ends with a flag for whether the user finished it.
 */
namespace LanriDor.Design.Tools
{
	interface ICommunicationReRouteTool
	{
		void EndDrawing(bool finishedByUser);
	}
}
