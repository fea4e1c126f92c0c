/*
 * Holds the electrical connection values of one unit (supply voltage, running current and fuse
 * isolation) as VrfString items without units, set through Set methods, and
 * ReportElectricalConnections collects them as a list. SupplyVoltage reuses the Voltage key that
 * ReportDescriptionTechnicalData uses.
 */
using System.Collections.Generic;
using Vrf.Report.Internals;

namespace Vrf.Report.Dto
{
    public class ReportElectricalConnection
    {
        public VrfString SupplyVoltage { get; private set; }

        public void SetSupplyVoltage(string value)
        {
            this.SupplyVoltage = new VrfString(VrfLocalization.Voltage, value);
        }

        public VrfString RunningCurrent { get; private set; }

        public void SetRunningCurrentt(string value)
        {
            this.RunningCurrent = new VrfString(VrfLocalization.RunningCurrent, value);
        }

        public VrfString FuseIsolation { get; private set; }

        public void SetFuseIsolation(string value)
        {
            this.FuseIsolation = new VrfString(VrfLocalization.FusedIsolator, value);
        }
    }

    public class ReportElectricalConnections : List<ReportElectricalConnection> { }

}
