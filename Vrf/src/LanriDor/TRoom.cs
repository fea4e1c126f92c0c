/*
 * A room's load and design-condition record that can be duplicated field by field and prints as
 * its name.
 */
using System;

#region TRoom
using System.Runtime.CompilerServices;
using Vrf;
namespace LanriDor
{
    public sealed class TRoom : System.ICloneable
	{
		public string RoomName = string.Empty;
		public float RequiredTotal;
		public float RequiredSensible;
		public float RequiredHeating;
		public float coolingDB;
		public float coolingWB;
		public float coolingRH;
		public float heatingDB;
		public float Height;
		public float Width;
		public float Length;
		public bool notSelected;

		#region Clone
		public object Clone()
		{
			// MemberwiseClone makes a shallow copy, and every field is a value or an immutable
			// string, so the copy is independent of the original.
			return base.MemberwiseClone();
		}
		#endregion

		#region ToString
		public override string ToString()
		{
			return this.RoomName;
		}
		#endregion
	}
}
#endregion
