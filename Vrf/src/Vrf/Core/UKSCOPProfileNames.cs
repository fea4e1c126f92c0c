namespace Vrf.Core
{
    /// <summary>
    /// Stored as a byte; Undefined is 0.
    /// </summary>
    public enum UKSCOPProfileNames : byte
    {
        /// <summary>
        /// Default value, with no localization, so it is not offered as a profile.
        /// </summary>
        Undefined,

        /// <summary>
        /// Стандартный профиль Office Building для Великобритании.
        /// </summary>
        [LocalizationStringId(1700)]
        StandardBuildingUKProfile,

        /// <summary>
        /// Пользовательские данные.
        /// </summary>
        [LocalizationStringId(1699)]
        CustomizedUserProfile
    }
}
