/*
 * Extends the common unit data with an outdoor unit's capacity ratio, dimensions, cooling and
 * heating mode data, and its length, height and defrosting values, each held in its own value
 * type.
 */
using Vrf.Report.Internals;

namespace Vrf.Report.Dto
{
    public interface IReportOutdoor : IReportUnit
    {
        VrfCapacityRatio CapacityRatio                          { get; }
        VrfDimensions Dimensions                                { get; }
        VrfCoolingMode CoolingMode                              { get; }
        VrfHeatingMode HeatingMode                              { get; }

        /// <summary>
        /// Section captions travel with the unit data, so a report can print each heading from the
        /// unit it shows.
        /// </summary>
        VrfLocalizedString Label_temperature                    { get; }
        VrfLocalizedString Label_dimension                      { get; }
        VrfLocalizedString Label_coolingMode                    { get; }
        VrfLocalizedString Label_heatingMode                    { get; }
        VrfLocalizedString Label_length_and_height_difference   { get; }
        VrfLocalizedString Label_CorrectionFactors              { get; }
        VrfLocalizedString Label_PowerAvailable                 { get; }

        VrfString MaxLength                                     { get; }
        VrfString MaxHeight                                     { get; }
        VrfString Defrosting                                    { get; }
        /// <summary>
        /// The two mode descriptions and Parameters use their own text types, separate from the
        /// CoolingMode and HeatingMode objects above.
        /// </summary>
        VrfTextCoolingMode CoolingModeDescription               { get; }
        VrfTextHeatingMode HeatingModeDescription               { get; }
        VrfTextParameters Parameters                            { get; }
    }
}
