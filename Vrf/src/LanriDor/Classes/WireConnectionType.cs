namespace LanriDor.Classes 
{
    public enum WireConnectionType
    {
        /// <summary>
        /// Default value; None is a separate value meaning the item has no connections.
        /// </summary>
        Undefined = 0,
        // у элемента нет подключений.
        None,

        // выходящие от него провода имеют один или более дочерних подключения внешних блоков.
        HasChildOutdoorUnit,

        // выходящие от него дочерние провода имеют только одно дочернее подключение внешнего блока.
        HasFinalChildOutdoorUnit,

        // выходящие от него провода имеют один или более дочерних подключения внутренних блоков.
        HasChildIndoorUnit,

        // выходящие от него дочерние провода имеют только одно дочернее подключение внутреннего блока.
        HasFinalChildIndoorUnit
    }
}
