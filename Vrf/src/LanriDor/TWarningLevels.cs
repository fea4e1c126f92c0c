namespace LanriDor
{
    /// <summary>
    /// Defines which level the warning is critical.
    /// </summary>
    public enum TWarningLevels
    {
        /// <summary>
        /// The numeric order does not follow severity: Warning is 0 and Critical is 1.
        /// </summary>
        Warning = 0,
        Critical = 1,
        Information = 2,
        Alert = 3
    }
}
