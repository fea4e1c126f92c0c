using System;
using LanriDor;

namespace Vrf.Core
{
    // Model class for communication between UI and Engine
    public class TBranchGroup : ICloneable
    {
        // required
        // quantity of dragged branches, this is a class response to split system type
        public int qty; // old Part.count

        // required
        // the name of branch model
        public String model;

        public TBranchImageLocation branchRef;

        public int branchModelID;

        /// <summary>
        /// Shallow copy: the clone shares the same branchRef instance with the original.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
