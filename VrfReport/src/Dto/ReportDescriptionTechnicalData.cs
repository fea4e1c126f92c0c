/*
 * Holds the technical data of one unit for a report as VrfString values, each pairing a
 * localization key with the caller's raw string and, for capacities, horsepower, air flow and
 * dimensions, a unit of measure. Each value can only be set through its Set method and stays null
 * until then.
 */
using Vrf.Report.Internals;

namespace Vrf.Report.Dto
{
    public class ReportDescriptionTechnicalData
    {
        public VrfString NominalCoolingCapacity { get; private set; }
        public void SetNominalCoolingCapacity(string value)
        {
            this.NominalCoolingCapacity = new VrfString(VrfLocalization.NominalCoolingCapacity, value,VrfMeasures.KiloWatt);
        }

        public VrfString NominalHeatingCapacity { get; private set; }
        public void SetNominalHeatingCapacity(string value)
        {
            this.NominalHeatingCapacity = new VrfString(VrfLocalization.NominalHeatingCapacity, value, VrfMeasures.KiloWatt);
        }

        public VrfString Horsepower { get; private set; }
        public void SetHorsepower(string value)
        {
            this.Horsepower = new VrfString(VrfLocalization.Horsepower, value, VrfMeasures.Horsepower);
        }

        public VrfString Voltage { get; private set; }
        public void SetVoltage(string value)
        {
            // Voltage is built without a unit argument, unlike the capacity and flow fields, so
            // any unit has to come with the value text.
            this.Voltage = new VrfString(VrfLocalization.Voltage, value);
        }

        public VrfString AirFlowVolume { get; private set; }
        public void SetAirFlowVolume(string value)
        {
            this.AirFlowVolume = new VrfString(VrfLocalization.AirFlowVolume, value,VrfMeasures.FlowVolume);
        }

        public VrfString DimensionsOfUnit { get; private set; }
        public void SetDimensionsOfUnit(string value)
        {
            this.DimensionsOfUnit = new VrfString(VrfLocalization.DimensionOfUnit, value, VrfMeasures.Millimeter);
        }

        public VrfString PipingConnection { get; private set; }
        public void SetPipingConnection(string value)
        {
            // PipingConnection is labeled with the RefrigerantPiping_liquid_suction key and also
            // gets no unit.
            this.PipingConnection = new VrfString(VrfLocalization.RefrigerantPiping_liquid_suction, value);
        }
    }
}
