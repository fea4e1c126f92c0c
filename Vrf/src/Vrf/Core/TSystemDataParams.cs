namespace Vrf.Core
{
    /// <summary>
    /// Numbered in declaration order; add new values at the end.
    /// </summary>
    public enum TSystemDataParams
    {
        Undefined,

        CapacityRatioLowerLimit,

        CapacityRatioUpperLimit,

        /// <summary>
        /// Spelled as it stands; renaming it changes the enum member name.
        /// </summary>
        AdditionalRefrigerantChanrge,

        /// <summary>
        /// Максимально допустимое количество хладагента.
        /// </summary>
        MaxAllowedRefrigerant,

        /// <summary>
        /// Длина трубопровода без дополнительного заряда (расчёты для дополнительного заряда).
        /// </summary>
        ChargelessTubingLengthForAdditionalCharge,

        /// <summary>
        /// Дополнительный заряд на диаметр трубы (Основной)
        /// </summary>
        AdditionalChargePerPipeDiameter,

        /// <summary>
        /// These three multipliers apply to BigPACi multi-combinations.
        /// </summary>
        TCMultiplierForMultiCombinationsForBigPACi,
        PICoolingMultiplierForMultiCombinationsForBigPACi,
        PIHeatingMultiplierForMultiCombinationsForBigPACi,

        /// <summary>
        /// Модельное значение для многокомбинированного типа для BigPACi.
        /// </summary>
        IndoorModelForBigPACiMulticombination,

        /// <summary>
        /// Last value, so new parameters go below it.
        /// </summary>
        MaxPipeLengthToExtensionBallValve
    }
}
