namespace Vrf.Core
{
    /// <summary>
    /// Тип используемой соединительной фитинговой трубы.
    /// Предварительная обработка фитингов для Y-ветви.
    /// </summary>
    public enum SystemWayType : short
    {
        /// <summary>
        /// ***-2-Way двухходовой тип.
        /// </summary>
        TwoWay,

        /// <summary>
        /// ***-3-Way 3-ходовой тип.
        /// </summary>
        ThreeWay
    }
}
