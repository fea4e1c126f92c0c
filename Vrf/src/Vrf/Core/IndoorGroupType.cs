namespace Vrf.Core
{
    public enum IndoorGroupType
    {
        /// <summary>
        /// Explicit numbers fix the stored values; keep them when adding groups.
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// Внутренние блоки стандартных серий PACi.
        /// </summary>
        FSM = 1,

        /// <summary>
        /// Приточно-рециркуляционные установки.
        /// </summary>
        AirHandlingUnits = 2,

        /// <summary>
        /// Подогреватели воды.
        /// </summary>
        WaterHeatExchangers = 3,

        /// <summary>
        /// Универсальные внутренние блоки.
        /// </summary>
        General = 4,

        /// <summary>
        /// Тепловые завесы
        /// </summary>
        AirCurtain = 5
    }
}
