namespace Vrf.Core
{
    /// <summary>
    /// The delegate returns its own type, so a call can give the next validator to run.
    /// </summary>
    public delegate Validator Validator();

    /// <summary>
    /// Defines a warning IDs.
    /// </summary>
    public enum WarningId
    {
        /// <summary>
        /// Default value, meaning no warning.
        /// </summary>
        Undefined,

        /// <summary>
        /// Ошибка высоты расположения внутреннего блока относительно наружного на Пайплайн.
        /// </summary>
        IncorrectElevationOfUnitOnPiping,

        /// <summary>
        /// Ошибка высоты расположения внутреннего блока относительно наружного на проводной разводке.
        /// </summary>
        IncorrectElevationOfUnitOnWiring,

        /// <summary>
        /// Ошибка высоты расположения внутреннего блока относительно наружного на Групповых проводах.
        /// </summary>
        IncorrectElevationOfUnitForGroupWires,

        /// <summary>
        /// Рассчитанная явная теплота меньше необходимой.
        /// </summary>
        CalculatedSensibleIsLessThanRequired
    }
}
