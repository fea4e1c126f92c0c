/*
 * Holds capacity, power and voltage figures as VrfStrings. Each Set method builds its value from a
 * localization key and the caller's text, and every value except Voltage also gets a unit. Values
 * start null, and the Empty instance fills only some of them with placeholders.
 */
using Vrf.Report.Internals;

namespace Vrf.Report.Dto
{
    public class VrfCapacityRatio
    {
        /// <summary>
        /// Sets five of the seven values to VrfString.Empty on a fresh instance. DistributedCooling
        /// and DistributedHeating stay null.
        /// </summary>
        public static VrfCapacityRatio Empty
        {
            get
            {
                return new VrfCapacityRatio
                {
                    CorrectedColling = VrfString.Empty,
                    CapasityRatio = VrfString.Empty,
                    PowerAvailable = VrfString.Empty,
                    CorrectedHeating = VrfString.Empty,
                    Voltage = VrfString.Empty
                };
            }
        }

        public VrfString CapasityRatio { get; private set; }

        public void SetCapasityRatio(string value)
        {
            // Stored with the percent unit, e.g. "85" for 85 percent. The text is neither parsed
            // nor range-checked here.
            CapasityRatio = new VrfString(VrfLocalization.CapacityRatio, value, VrfMeasures.Percent);
        }

        public VrfString PowerAvailable { get; private set; }

        public void SetPowerAvailable(string value)
        {
            // Stored under the InputPower localization key, with kilowatts as the unit.
            PowerAvailable = new VrfString(VrfLocalization.InputPower, value, VrfMeasures.KiloWatt);
        }

        public VrfString CorrectedColling { get; private set; }

        public void SetCorrectedColling(string value)
        {
            // CorrectedHeating and the two distributed values below also carry kilowatts.
            CorrectedColling = new VrfString(VrfLocalization.CorrectedCooling, value, VrfMeasures.KiloWatt);
        }

        public VrfString CorrectedHeating { get; private set; }

        public void SetCorrectedHeating(string value)
        {
            CorrectedHeating = new VrfString(VrfLocalization.CorrectedHeating, value, VrfMeasures.KiloWatt);
        }

        public VrfString DistributedCooling { get; private set; }

        public void SetDistributedCooling(string value)
        {
            DistributedCooling = new VrfString(VrfLocalization.DistributedCooling, value, VrfMeasures.KiloWatt);
        }

        public VrfString DistributedHeating { get; private set; }

        public void SetDistributedHeating(string value)
        {
            DistributedHeating = new VrfString(VrfLocalization.DistributedHeating, value, VrfMeasures.KiloWatt);
        }

        public VrfString Voltage { get; private set; }

        public void SetVoltage(string value)
        {
            // Carries no unit, so any unit has to be part of the text itself.
            Voltage = new VrfString(VrfLocalization.Voltage, value);
        }
    }
}
