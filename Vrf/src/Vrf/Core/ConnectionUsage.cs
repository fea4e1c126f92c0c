namespace Vrf.Core
{
    /// <summary>
    /// Признак использования данного соединения.
    /// </summary>
    public enum ConnectionUsage
    {
        /// <summary>
        /// Default value, meaning the usage has not been set.
        /// </summary>
        Undefined,

        /// <summary>
        /// Одиночная связь между подключениями.
        /// </summary>
        WireMode,

        /// <summary>
        /// Групповая связь, которая задействует логику соединений.
        /// </summary>
        GroupWireMode
    }
}
