using Vrf.Core;
using LanriDor.Classes;

namespace Vrf.Core
{
    /// <summary>
    /// Values are numbered in declaration order, so inserting one in the middle shifts every later
    /// value.
    /// </summary>
    public enum SimpleDataParams
    {
        /// <summary>
        /// Default value for a parameter that has not been set.
        /// </summary>
        Undefined,

        /// <summary>
        /// Стандартные условия проектирования (Design Conditions).
        /// </summary>
        DefaultDesignConditions,

        /// <summary>
        /// Kept as a default to be used when nothing more specific is given.
        /// </summary>
        DefaultAdditionalCharge,

        DefaultLimitDensity,

        /// <summary>
        /// Выходная температура для охлаждающей воды в Systems для совместного использования с внутренними блоками.
        /// </summary>
        DefaultCoolingWaterOutletTemperature,

        /// <summary>
        /// Выходная температура для нагревательной воды в Systems для совместного использования с внутренними блоками.
        /// </summary>
        DefaultHeatingWaterOutletTemperature,

        /// <summary>
        /// Ограничения для длины внутреннего блока по умолчанию.
        /// </summary>
        DefaultLengthAhuLimits,

        /// <summary>
        /// Ограничения для ширины внутреннего блока по умолчанию.
        /// </summary>
        DefaultWidthAhuLimits,

        /// <summary>
        /// Ограничения для высоты внутреннего блока по умолчанию.
        /// </summary>
        DefaultHeightAhuLimits,

        /// <summary>
        /// Длина внутреннего блока по умолчанию.
        /// </summary>
        DefaultAhuLength,

        /// <summary>
        /// Ширина внутреннего блока по умолчанию.
        /// </summary>
        DefaultAhuWidth,

        /// <summary>
        /// Высота внутреннего блока по умолчанию.
        /// </summary>
        DefaultAhuHeight,

        /// <summary>
        /// Входная мощность для внутренего блока по умолчанию.
        /// </summary>
        DefaultInputPowerForAhu,

        /// <summary>
        /// Плавкий предохранитель для внутреннего блока по умолчанию.
        /// </summary>
        DefaultFusedIsolatorForAhu,

        /// <summary>
        /// Part of the AHU electrical defaults together with the input power and fuse values above
        /// it.
        /// </summary>
        DefaultRunningCurrentForAhu,

        /// <summary>
        /// Максимальное количество прямых проводных соединений, которые может иметь внутренний блок.
        /// </summary>
        IndoorUnitWireConnections,

        /// <summary>
        /// Интерфейс-адаптор должен иметь определенные проводные соединения с внутренним блоком.
        /// </summary>
        InterfaceAdaptorWireConnections,

        /// <summary>
        /// Использование коэффициента одновременности при подробном расчёте.
        /// </summary>
        CoolingContemporaryRatio,

        /// <summary>
        /// The heating counterpart of CoolingContemporaryRatio.
        /// </summary>
        HeatingContemporaryRatio,
        /// <summary>
        /// These two ranges belong with the seasonal efficiency profile parameters that follow
        /// them.
        /// </summary>
        SummerAmbientTemperatureRangeForSEER,
        WinterAmbientTemperatureRangeForSCOP,

        /// <summary>
        /// These names match the profile enum members of the same names.
        /// </summary>
        EuroventProfile,
        OfficeBuildingUKProfile,

        /// <summary>
        /// Matches StandardBuildingUKProfile in UKSCOPProfileNames.
        /// </summary>
        StandardBuildingUKProfile,

        /// <summary>
        /// Default length of the increasing pipe from a valve box to an added valve box.
        /// </summary>
        DefaultIncreasingPipeLengthToValveBox,

        /// <summary>
        /// Default length of the increasing pipe from a valve box to an added header.
        /// </summary>
        DefaultIncreasingPipeLengthToHeader
    }
}
