namespace LanriDor
{
    /// <summary>
    /// Типы контроллера, используемых в Моделированиях, которые могут быть в системе.
    /// </summary>
    public static class eSCType
    {
        /// <summary>
        /// [контроллер системы]
        /// </summary>
        public const int SYSTEM_CONTROLLER = 1;
        /// <summary>
        /// [интеллектуальный контроллер]
        /// </summary>
        public const int INTELLIGENT_CONTROLLER = 2;
        /// <summary>
        /// [планировщик]
        /// </summary>
        public const int SCHEDULE_TIMER = 3;
        /// <summary>
        /// [адаптер связи]
        /// </summary>
        public const int COMMUNICATION_ADAPTOR = 4;
        /// <summary>
        /// [адаптер LONWORKS]
        /// </summary>
        public const int LONWORKS_ADAPTOR = 5;
        /// <summary>
        /// [последовательные/параллельные внешние блоки]
        /// </summary>
        public const int OUTDOOR_SER_PAR = 6;
        /// <summary>
        /// [последовательные/параллельные внутренние блоки]
        /// </summary>
        public const int INDOOR_SER_PAR = 7;
        /// <summary>
        /// [amy software]
        /// </summary>
        public const int AMY_SOFTWARE = 8;
        /// <summary>
        /// [адаптер интерфейса]
        /// </summary>
        public const int INTERFACE_ADAPTOR = 9;
        /// <summary>
        /// [контроллер включения/выключения]
        /// </summary>
        public const int ON_OFF_CONTROLLER = 10;
        /// <summary>
        /// [количество контроллеров]
        /// </summary>
        public const int NUM_SC_TYPES = 11;
        /// <summary>
        /// webController
        /// </summary>
        public const int WEB_CONTROLLER = 12;
    }
}
