/*
 * Extends the common unit fields with outdoor-unit data: capacity ratio, dimensions, cooling and
 * heating mode values with their text descriptions, maximum length and height, defrosting, and
 * further parameters. The Label_ properties supply the localized headings for the temperature,
 * dimension, mode, length and height, correction factor and power sections.
 */
using Vrf.Report.Internals;

namespace Vrf.Report.Dto
{
    public interface IReportOutdoor : IReportUnit
    {
        VrfLocalizedString Label_temperature { get; }

        VrfLocalizedString Label_dimension { get; }

        VrfLocalizedString Label_coolingMode { get; }

        VrfLocalizedString Label_heatingMode { get; }

        VrfLocalizedString Label_length_and_height_difference { get; }

        VrfLocalizedString Label_CorrectionFactors { get; }

        VrfLocalizedString Label_PowerAvailable { get; }

        VrfCapacityRatio CapacityRatio { get; }

        VrfDimensions Dimensions { get; }

        VrfCoolingMode CoolingMode { get; }

        VrfHeatingMode HeatingMode { get; }

        VrfString MaxLength { get; }

        VrfString MaxHeight { get; }

        VrfString Defrosting { get; }

        VrfTextCoolingMode CoolingModeDescription { get; }

        VrfTextHeatingMode HeatingModeDescription { get; }

        VrfTextParameters Parameters { get; }

    }
}
