using Vrf.Core;

namespace Vrf.Core
{
    public enum AirOutletTemperature
    {
        /// <summary>
        /// Undefined has no localization attribute, unlike the selectable values after it.
        /// </summary>
        Undefined, [LocalizationWithDefaultStringText(1687)]Standard,
        /// <summary>
        /// The -1 id means the literal default text is shown instead of a localized string.
        /// </summary>
        [LocalizationWithDefaultStringText(-1, "40")]Temp40Degree,
        [LocalizationWithDefaultStringText(-1, "35")]Temp35Degree,
        [LocalizationWithDefaultStringText(-1, "30")]Temp30Degree,
        /// <summary>
        /// The temperature a new air curtain starts with. It carries Standard's text, as ToString
        /// may give either name of the shared value.
        /// </summary>
        [LocalizationWithDefaultStringText(1687)]C15 = Standard
    }
}
