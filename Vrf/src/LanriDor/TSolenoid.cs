using System;

namespace LanriDor
{
	public sealed class TSolenoid : TImageObject, ICloneable
    {
        public int SVKModelID;
        public bool doubleSVK;
        public int upstreamDoubleBranchModelID;
        public int downstreamDoubleBranchModelID;
        public SvkVersion Version { get; set; }

        /// <summary>
        /// The catalogue kit of this solenoid's kit ID and version; null when no kit is chosen.
        /// </summary>
        public TSSVK DataObject {
            get { return TSApplication.Instance.TALVATOData.getSVK(this); }
        }
        
        
        public object Clone()
        {
            // Shallow copy; all fields are value types apart from Version, which stays shared if
            // it is a reference type.
            return MemberwiseClone();
        }
    }
}
