/*
 * Holds the position, size, grid cell, visibility and category of a selectable area, and formats
 * the real coordinates and category as text.
 */
using System;

namespace LanriDor {
	public class TSelectArea {
		public enum Type {
			GreenGrid,
			PipeEntry,
			PipeExit,
			SystemObject,
		}

		public float XPos;
		public float YPos;
		public float Height;
		public float Width;

		public float realX;
		public float realY;
		public int row;
		public int col;
		public Boolean visible;
		public Type AreaType;

		public override string ToString() {
			string str= "TSelectArea [realX " + realX + ", realY " + realY + ", Type ";
			// Maps each of the four categories to a label; any other enum value prints UNKNOWN!!!.
			str +=  AreaType == Type.GreenGrid ? "GreenGRid" : AreaType == Type.PipeEntry ? "PipeEntry" :
				AreaType == Type.PipeExit ? "PipeExit" : AreaType == Type.SystemObject ? "SystemObject" : "UNKNOWN!!!";
			str +=  "]";
			return str;
		}

	}
}
