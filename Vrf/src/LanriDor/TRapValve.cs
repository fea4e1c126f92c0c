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

        /// <summary>
        /// Kinds of RAP valve set, the values the unit's BigDR takes.
        /// </summary>
        public static class Types {
            public const int In1 = 1;
            public const int In2Direct = 2;
            public const int In2To3 = 3;
        }
    }
}
