namespace Vrf.Core
{
    /// <summary>
    /// Values are set from DirectionState by WireBranchModel; Undefined covers any state that is
    /// unresolved or mixed.
    /// </summary>
    public enum WireBranchType : short
    {
        /// <summary>
        /// Неопределённый тип.
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// Внутренний блочный тип.
        /// </summary>
        IndoorSide,

        /// <summary>
        /// Внешний блоковый тип.
        /// </summary>
        OutdoorSide
    }
}
