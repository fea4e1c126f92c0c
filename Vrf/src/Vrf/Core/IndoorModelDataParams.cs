namespace Vrf.Core
{
    public enum IndoorModelDataParams
    {
        /// <summary>
        /// Default value for a parameter that has not been set.
        /// </summary>
        Undefined,

        /// <summary>
        /// Число ходов (трубок) для внутреннего блока.
        /// </summary>
        AhuNumberOfPaths,

        /// <summary>
        /// Межосевое расстояние для ВБ.
        /// </summary>
        AhuDistanceBetweenTubeSheets,

        /// <summary>
        /// Свойство AirVolumeOfAhu - справочник, откуда можно выбрать готовый ВБ.
        /// </summary>
        AirVolumeOfAhu,

        /// <summary>
        /// Внутренний диаметр трубы внутреннего блока по умолчанию.
        /// </summary>
        DefaultAhuInsideDiameter,

        /// <summary>
        /// Число шагов внутреннего блока по умолчанию.
        /// </summary>
        DefaultAhuNumberOfSteps,

        /// <summary>
        /// Количество рядов для внутренного блока по умолчанию.
        /// </summary>
        DefaultAhuNumberOfRows,

        /// <summary>
        /// Возможное подключение для группового блока.
        /// </summary>
        GroupWireConnection,
    }
}
