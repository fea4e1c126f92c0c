/*
 * Holds wiring diagram data: blocks with a lazily created list of control wires, and wires defined
 * by two end points with flags. Both types clone by memberwise copy.
 */
using System;
using System.Collections;
using System.Drawing;

namespace LanriDor
{
	public sealed class TWiringBlock : ICloneable
	{
		private ArrayList _PRINTControlWires;

		public ArrayList PRINTControlWires
		{
		    get { return _PRINTControlWires ?? (_PRINTControlWires = new ArrayList()); }
		}
		
		public object Clone()
		{
			return MemberwiseClone();
		}
	}


	public sealed class TControlWire : ICloneable
	{
		public PointF wireStart;
		public PointF wireEnd;
		public bool Vwire;
		public bool highlight;

		public object Clone()
		{
			return MemberwiseClone();
		}
	}

}
