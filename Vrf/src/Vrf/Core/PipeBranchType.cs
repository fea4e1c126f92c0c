namespace Vrf.Core
{
    /// <summary>
    /// The numbering matches WireBranchType, which is also a short enum.
    /// </summary>
    public enum PipeBranchType : short
    {
        /// <summary>
        /// Неопределённый тип ветки.
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// Ветка внутренних блоков.
        /// </summary>
        IndoorSide,

        /// <summary>
        /// Ветка наружных блоков.
        /// </summary>
        OutdoorSide,

        /// <summary>
        /// An indoor-side branch joint, the one that can become a header.
        /// </summary>
        RefnetJoint = IndoorSide,

        /// <summary>
        /// A special equal-split branch; the principle layout doubles the row gap below it. UpdateType
        /// does not assign it.
        /// </summary>
        SplitBranchSpecialEqualSplit = OutdoorSide + 1
    }
}
