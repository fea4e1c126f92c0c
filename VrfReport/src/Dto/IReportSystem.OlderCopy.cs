/*
 * Describes one system in a report: its name, its outdoor and indoor units, its diagrams, and a
 * plain list of the system's power wirings.
 */
using System.Collections.Generic;

using Vrf.Report.Internals;

namespace Vrf.Report.Dto
{
    public interface IReportSystem
    {
        VrfString Name                  { get; }
        ReportOutdoors Outdoors         { get; }
        ReportIndoors Indoors           { get; }
        ReportDiagrams Diagrams         { get; }
        List<VrfPowerWiring> PowerWirings    { get; }
    }
}
