/*
 * Extends the common unit data with an indoor unit's control system and accessories, localized
 * labels for those two, and cooling and heating values.
 */
using Vrf.Report.Internals;

namespace Vrf.Report.Dto
{
    public interface IReportIndoor : IReportUnit
    {
        VrfLocalizedString Label_controlSystem { get; }
        VrfLocalizedString Label_accessories   { get; }
        VrfControlSystem ControlSystem         { get; }
        VrfAccessories Accessories             { get; }
        VrfString Cooling                      { get; }
        VrfString Heating                      { get; }
    }
}
