using System;
using System.Drawing;

namespace LanriDor
{
	/// <summary>
	/// Summary description for TPipeLine.
	/// </summary>
	public sealed class TPipeLine : TImageObject, ICloneable
	{
		/// <summary>
		/// Shallow copy; PipeStart and PipeEnd are structs and are copied, but neighbourInfo and
		/// parentObject stay shared.
		/// </summary>
		public object Clone()
		{
			return MemberwiseClone();
		}
		
		//This method return true if one of pipe ends connected at (XPos, YPos)
		//by reference = out is used to return other end coordinates of Pipe (pipe.PipeStart or pipe.PipeEnd)
		internal bool isConnectedAt(float XPos, float YPos, out PointF otherEnd)
		{
			bool connected = false;
			otherEnd = new PointF();
			// Uses exact float equality, so ends must share identical coordinates to count as
			// connected. When both ends match, PipeStart wins.
			if (PipeStart.X == XPos && PipeStart.Y == YPos) // point at PipeStart
			{
				connected = true;
				otherEnd.X = PipeEnd.X;
				otherEnd.Y = PipeEnd.Y;
			}
			else if (PipeEnd.X == XPos && PipeEnd.Y == YPos) // point at PipeEnd
			{
				connected = true;
				otherEnd.X = PipeStart.X;
				otherEnd.Y = PipeStart.Y;
			}
			return connected;
		}
		
		public PointF PipeStart;
		public PointF PipeEnd;
	    public bool rap_valve;
		public Color PaintColour = Color.Black;
		public bool addedToPipe;
		/// <summary>
		/// False for the copies made while copying a selection.
		/// </summary>
		public bool IsOriginal = true;

		public bool IsVertical()
		{
			return PipeStart.X == PipeEnd.X;
		}
		
		public override string ToString()
		{
			return string.Format("S:{0} E:{1}", PipeStart, PipeEnd);
		}
	}
}
