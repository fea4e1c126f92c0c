namespace LanriDor
{
    /// <summary>
    /// Text ids of the input validation errors; 0 clears the error (see ErrorHandler.SetControlError).
    /// </summary>
    internal static class VrfDataCalcErrors
    {
        public const int NoError = 0;
        public const int FormatNotSupported = 806;
        public const int indoorValidation_NAME_NOT_UNIQUE = 815;
    }
}
