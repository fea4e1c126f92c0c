namespace Vrf.Core
{
    /// <summary>
    /// Numbered in declaration order; add new values only at the end.
    /// </summary>
    public enum SystemModelDataParams
    {
        /// <summary>
        /// Default value for a parameter that has not been set.
        /// </summary>
        Undefined,

        /// <summary>
        /// Общая эквивалентная длина.
        /// </summary>
        EquivalentLength,

        /// <summary>
        /// Эквивалентная длина для магистрализации.
        /// </summary>
        MainRiserEquivalent,

        /// <summary>
        /// Минимальная длина магистрализации.
        /// </summary>
        MainRiserMinimum,

        /// <summary>
        /// Разница между самой короткой и самой длинной веткой внутреннего блока.
        /// </summary>
        LongestShortestDiff,

        /// <summary>
        /// Длина ветки внутреннего блока.
        /// </summary>
        BranchIndoorPipeLength,

        /// <summary>
        /// Pairs with MinimumTotalPipeLength further down.
        /// </summary>
        TotalPipeLength,

        /// <summary>
        /// Максимальная разница между самым высоким и самым низким внутренним блоком.
        /// </summary>
        HeightBetweenIndoors,

        /// <summary>
        /// Максимальная разница между самым высоким и самым низким внешним блоком.
        /// </summary>
        HeightBetweenOutdoors,

        /// <summary>
        /// Максимальная разница между самым высоким внутренним блоком и наружным блоком.
        /// </summary>
        MaxIndoorAboveOutdoor,

        /// <summary>
        /// Максимальное различие между самым низким внутренним блоком и внешним блоком.
        /// </summary>
        MaxIndoorBelowOutdoor,

        /// <summary>
        /// Полная длина труб от первой ветки до наиболее удаленного внутреннего блока.
        /// </summary>
        FromFirstBranchToFarthestIU,

        /// <summary>
        /// Длина ветки труб для маломощного внутреннего блока. (меньше, чем производительность для FSM).
        /// </summary>
        BranchIndoorPipeLengthForLessPowerfullIU,

        /// <summary>
        /// Ёмкость внутреннего блока для FSM.
        /// </summary>
        IUCapacityLimitForFSMForBranchIndoorPipeLength,

        MinimumTotalPipeLength,
        TotalSubPipeLength,

        /// <summary>
        /// Температуры для выходной воды в systemах для совместного использования с внутренними блоками.
        /// </summary>
        WaterOutletTemperatures,

        /// <summary>
        /// The lower and upper capacity ratio limits are read as a pair.
        /// </summary>
        CapacityRatioLowerLimit,

        CapacityRatioUpperLimit,

        /// <summary>
        /// Лимиты для ВБ.
        /// </summary>
        AhuInsideVolumeOfHeatExchangerLimits,

        /// <summary>
        /// Spelled as it stands; renaming it changes the enum name.
        /// </summary>
        AhuAirVoulumeLimits,
        AhuFrontAreaLimits,
        DistanceBetweenOutdoors,

        /// <summary>
        /// Пределы для дизайнеров, охлаждающие условия внешних блоков uutdoor_температура DB.
        /// </summary>
        DesignConditionsOutdoorDBCoolingLimits,

        /// <summary>
        /// Пределы для дизайнеров, обогревающие условия внешних блоков uutdoor_температура WB.
        /// </summary>
        DesignConditionsOutdoorWBHeatingLimits,

        /// <summary>
        /// Пределы для дизайнеров, охлаждающие условия внутренних блоков uutdoor_температура DB.
        /// </summary>
        DesignConditionsIndoorDBCoolingLimits,

        /// <summary>
        /// Пределы для дизайнеров, обогревающие условия внутренних блоков for_температура DB.
        /// </summary>
        DesignConditionsIndoorDBHeatingLimits,

        /// <summary>
        /// The Split values from here on are limits for split systems.
        /// </summary>
        DefaultOffCoilTemperature,
        SplitMaxOutdoorIndoorDiffAbove,
        SplitMaxOutdoorIndoorDiffBelow,
        SplitMaxDistributionLength,
        SplitMaxIndoorBranchLength,
        SplitMinimumTubingEquivalentLength,
        SplitLongestShortestFromSecondBranchDiff,
        /// <summary>
        /// Keep new values below this one so that existing numbers do not change.
        /// </summary>
        SplitMaxDiff1,
        AdditionalCharge,
        MainRefrigerantPipe,
        MaxIndividualRefrigerantPipe,
        MaxIndoorPipeLength,
        MaxPipeLength,
        MaxCapacityRatioOfOuterDoor,
        MinCapacityRatioOfOuterDoor,
        ElevationUsage,
        SplitMaxIndoorPipeLength,
        MaxCapacityAfterWatorCoilLimits,
        MaxSABIRConnectionsTemperatureDif
    }
}
