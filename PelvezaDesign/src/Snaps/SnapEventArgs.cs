using System;

namespace Vrf.Design.Snaps
{
	/// <summary>
	/// Data of a Changed event of the drawing raised for a new snap distance.
	/// </summary>
	public sealed class SnapEventArgs : EventArgs
	{
		public double SnapDistance { get; set; }
	}
}
