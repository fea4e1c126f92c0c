namespace Vrf.Core
{
    public enum OutdoorModelDataParams
    {
        /// <summary>
        /// Default value for a parameter that has not been set.
        /// </summary>
        Undefined,

        /// <summary>
        /// Максимальное количество прямых проводных соединений, которые может иметь внешний блок.
        /// </summary>
        OutdoorUnitWireConnections,
    }
}
