using Vrf.Core;

namespace Vrf.Core
{
    public enum InstallationCondition
    {
        /// <summary>
        /// Default value, with no localization, so it is not offered as a condition.
        /// </summary>
        Undefined,
        [LocalizationWithDefaultStringText(1688)]Good,
        [LocalizationWithDefaultStringText(1689)]Normal,
        [LocalizationWithDefaultStringText(1690)]Bad,
        /// <summary>
        /// The condition a new air curtain starts with. It carries Good's text, as ToString may
        /// give either name of the shared value.
        /// </summary>
        [LocalizationWithDefaultStringText(1688)]Standard = Good
    }
}
