/*
 * Holds the general parameters of a unit for a report as VrfString values, each created by its Set
 * method from a localization key, the raw text and, for air flow, the two maximum lengths and
 * horsepower, a unit of measure. RefrigerantTubingJoint is the only plain string and the only
 * property with a public setter. Every VrfString property stays null until its Set method is
 * called.
 */
using Vrf.Report.Internals;

namespace Vrf.Report.Dto
{
    public class VrfTextParameters
    {
        public VrfString SupplyVoltage { get; private set; }
        public VrfString InputPower { get; private set; }
        public string RefrigerantTubingJoint { get; set; }
        public VrfString AirFlowVolume { get; private set; }
        public VrfString MaxDifference { get; private set; }
        public VrfString MaxOverallTotalPipingLength { get; private set; }
        public VrfString MaxNumberOfConnectibleIndoorUnits { get; private set; }
        public VrfString RunningCurrent { get; private set; }
        public VrfString Horsepower { get; private set; }

        /// <summary>
        /// Uses the SupplyVoltage key here, whereas ReportElectricalConnection and
        /// ReportDescriptionTechnicalData label their voltage with the Voltage key.
        /// </summary>
        public void SetSupplyVoltage(string value)
        {
            this.SupplyVoltage = new VrfString(VrfLocalization.SupplyVoltage, value);
        }

        public void SetInputPower(string value)
        {
            this.InputPower = new VrfString(VrfLocalization.InputPower, value);
        }

        public void SetAirFlowVolume(string value)
        {
            this.AirFlowVolume = new VrfString(VrfLocalization.AirFlowVolume, value, VrfMeasures.FlowVolume);
        }

        public void SetMaxDifference(string value)
        {
            this.MaxDifference = new VrfString(VrfLocalization.MaxDifference, value, VrfMeasures.Meter);
        }

        public void SetMaxOverallTotalPipingLength(string value)
        {
            this.MaxOverallTotalPipingLength = new VrfString(VrfLocalization.MaxOverallTotalPipingLength, value, VrfMeasures.Meter);
        }

        /// <summary>
        /// The count of connectible indoor units is passed without a unit.
        /// </summary>
        public void SetMaxNumberOfConnectibleIndoorUnits(string value)
        {
            this.MaxNumberOfConnectibleIndoorUnits = new VrfString(VrfLocalization.MaxNumberOfConnectibleIndoorUnits, value);
        }

        public void SetRunningCurrent(string value)
        {
            this.RunningCurrent = new VrfString(VrfLocalization.RunningCurrent, value);
        }

        public void SetHorsepower(string value)
        {
            this.Horsepower = new VrfString(VrfLocalization.Horsepower, value, VrfMeasures.Horsepower);
        }
        }
}
