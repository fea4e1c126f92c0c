using Vrf.Core;

namespace ValnoVo
{
    /// <summary>
    /// Modules of Personal Aims controller type AIMS.
    /// </summary>
    public enum PAimsModuleType
    {
        /// <summary>
        /// Each module maps to a localization string id for its display name.
        /// </summary>
        [LocalizationStringId(1633)] Base,
        [LocalizationStringId(1634)] DistributionRatio,
        [LocalizationStringId(1635)] BACnet,
        [LocalizationStringId(1636)] Graphic,
        [LocalizationStringId(1637)] Web,
    }
}
