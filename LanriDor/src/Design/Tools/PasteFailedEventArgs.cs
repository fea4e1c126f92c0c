/*
 * Event data that holds one message string, set once when constructed.
 */
using System;

namespace LanriDor.Design.Tools
{
	internal sealed class PasteFailedEventArgs : EventArgs
	{
		public PasteFailedEventArgs(String message) 
		{
			Message = message;	
		}
		/// <summary>
		/// The private setter stops handlers from changing the message.
		/// </summary>
		public string Message { get; private set; }
	}
}
