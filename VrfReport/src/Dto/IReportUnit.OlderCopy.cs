/*
 * Holds the data that indoor and outdoor units share: code, type, model, quantity and price as
 * VrfString values, plus the unit's power wiring.
 */
using System;

using Vrf.Report.Internals;

namespace Vrf.Report.Dto
{
    public interface IReportUnit
    {
        VrfString Code               { get; }
        VrfString Type               { get; }
        VrfString Model              { get; }
        VrfString Qty                { get; }
        VrfString Price              { get; }
        VrfPowerWiring PowerWiring   { get; }
    }
}
