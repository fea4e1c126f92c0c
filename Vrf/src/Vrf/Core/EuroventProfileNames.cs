namespace Vrf.Core
{
    /// <summary>
    /// Stored as a byte; the explicit 1 fixes the numbering that follows.
    /// </summary>
    public enum EuroventProfileNames : byte
    {
        /// <summary>
        /// Has no localization id, so it is not meant to be listed as a choice.
        /// </summary>
        Undefined,

        /// <summary>
        /// Стандартный профиль Eurovent.
        /// </summary>
        [LocalizationStringId(1697)]
        EuroventProfile = 1,

        /// <summary>
        /// Стандартный профиль для Офисных зданий в Великобритании.
        /// </summary>
        [LocalizationStringId(1698)]
        OfficeBuildingUKProfile,

        /// <summary>
        /// Пользовательские данные.
        /// </summary>
        [LocalizationStringId(1699)]
        CustomizedUserProfile
    }
}
