/*
 * Extends the communication edit contract with setting an entered length and an event to discard
 * it.
 */
using System;

namespace LanriDor.Design.Tools
{
	interface IPrincipleVrfCommunicationEditTool : IVrfCommunicationEditTool
	{
		event EventHandler<EventArgs> DiscardEnteredLength;
		void SetLength(double enteredData);
	}
}
