/*
 * Holds the fields shared by indoor and outdoor units: six VrfString values plus one power wiring.
 */
using Vrf.Report.Internals;

namespace Vrf.Report.Dto
{
    public interface IReportUnit
    {
        VrfString Code { get; }

        VrfString Type { get; }
        
        VrfString Model { get; }

        VrfString Qty { get; }

        VrfString Price { get; }

        VrfString UnitName { get; }

        VrfPowerWiring PowerWiring { get; }
    }
}
