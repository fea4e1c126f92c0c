using System;

namespace LanriDor
{
	public sealed class TRapValve : TImageObject
    {
        public int branchModelID;
        public int Type;

        /// <summary>
        /// Null means the count has not been set yet, which is different from zero.
        /// </summary>
        public int? BranchesCount { get; internal set; }
        public int? RapsCount { get; internal set; }
    }
}
