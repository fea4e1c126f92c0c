/*
 * A wiring group record holding an ID, a master indoor unit and a flag; it can be copied through
 * both the typed and the untyped clone interface, and prints as its ID.
 */
using System;

namespace LanriDor
{
	#region TWiringGroup
	public sealed class TWiringGroup : Vrf.ICloneable<TWiringGroup>, System.ICloneable
	{
	    public int groupID;
		public TIndoor masterIndoor;
		public bool T10InGroup;

	    #region Clone

	    //Refst2_8 helper to store and replace groupings.

	    public TWiringGroup Clone()
		{
			return new TWiringGroup { T10InGroup = T10InGroup, groupID = groupID, masterIndoor = masterIndoor,  };
		}

	    /// <summary>
	    /// The explicit untyped Clone forwards to the typed one, so both interfaces give the same
	    /// copy.
	    /// </summary>
	    object System.ICloneable.Clone()
	    {
	        return Clone();
	    }
	    #endregion
    
	    #region ToString
	    public override string ToString()
	    {
	        return this.groupID.ToString();
	    }
	    #endregion
	}
    #endregion
}
