/*
 * Describes one system in the report: its name, outdoor and indoor units, its diagrams and a list
 * of power wirings.
 */
using System.Collections.Generic;
using Vrf.Report.Internals;

namespace Vrf.Report.Dto
{
    public interface IReportSystem
    {
        VrfString Name { get; }
        
        ReportOutdoors Outdoors { get; }
        
        ReportIndoors Indoors { get; }
        
        ReportDiagrams Diagrams { get; }
        
        List<VrfPowerWiring> PowerWirings { get; }
    }
}
