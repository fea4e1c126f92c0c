using System;
using System.Drawing;
using Vrf;
using Vrf.Core;

namespace LanriDor
{
    /// <summary>
    /// Base for every object placed on the design canvas. Clone gives a shallow copy, so a copy
    /// shares neighbourInfo, parentObject and objectImage with the original.
    /// </summary>
    public class TImageObject
    {
        public float XPos;
        public float YPos;
        public Bitmap objectImage;
        public TPipe parentObject;
        
        public bool ball_valve;		// can only be TRUE on a pipeline
		
        // for pipe's for placement on canvas
        public float PipeLength;
        public int NoBends;
        public ExtensionFlags ExtensionFlags;
        /// <summary>
        /// Whether the object belongs to an extension of the installation; set on a plain
        /// installation object it becomes a manual extension.
        /// </summary>
        public bool extension
        {
            get { return this.IsExtension(); }
            set
            {
                if (value != extension)
                    ExtensionFlags = value ? ExtensionFlags.ManualExtension : ExtensionFlags.Installation;
            }
        }
        public TWiringBlock parentWiringBlock;	// only used for units in the control wiring
        public int doubleTwinLevel;	// only used for pipelines as yet!
        
        // for Technical/Design brochure
        public bool specialisedWirelessMain;	// only used for indoors!
        public bool specialisedWirelessSub;	// only used for indoors!
        
        public TNeighbourInfo neighbourInfo;
        
        private float _elevation;
		public float elevation
		{
		    get
		    {
		        return _elevation;
            }
		    set
		    {
                // The field is written only when the new value differs by MathUtils.Equals, so a
                // near-equal value leaves the stored elevation unchanged.
                if (!MathUtils.Equals(_elevation, value))
                {
                    _elevation = value;
                }
            }
		}

	    /// <summary>
	    /// Shallow copy: reference fields such as neighbourInfo and parentObject stay shared with
	    /// the original.
	    /// </summary>
	    public TImageObject Clone()
	    {
	        return (TImageObject)MemberwiseClone();
	    }
	    
	    public bool IsCalculateOnAddRemove
	    {
	        get
	        {
	            return _isCalculateOnAddRemove;
	        }
	        set
	        {
                _isCalculateOnAddRemove = value;
            }
	    }
	    
	    /// <summary>
	    /// Starts true, so a new object is recalculated on add or remove unless a caller turns this
	    /// off.
	    /// </summary>
	    private bool _isCalculateOnAddRemove = true;

    }
	
	
	public sealed class TNeighbourInfo
	{
		internal TPipeLine toLeft;
		internal TPipeLine toRight;
		internal TPipeLine toAbove;
		internal TPipeLine toBelow;
		public enum ePlacement {eToRight='R', eToLeft='L', eToAbove='A', eToBelow='B'};

		/// <summary>
		/// Checks free sides in the order right, above, below, left. If all four are taken it still
		/// returns right.
		/// </summary>
		public ePlacement suggestedPos()	// when a new branch/component is added to same place, pipe is placed this direction
		{
			ePlacement pos = ePlacement.eToRight;
			if( toRight == null )
				pos = ePlacement.eToRight;
			else if ( toAbove == null )
				pos = ePlacement.eToAbove;
			else if ( toBelow == null )
				pos = ePlacement.eToBelow;
			else if ( toLeft == null )
				pos = ePlacement.eToLeft;
			return pos;
		}
	}
	
	public sealed class pipeLineItem	// wrapper to allow different 'diameter'
	{
		public float diameter;
		public float length;
	}
       
	public sealed class pipeWrapper
	{
		public TSPipeSize ps;
		public float length;
	}

    
}
