/*
 * Holds the capacity figures of one indoor unit in one mode. Each setter pairs the given text with
 * a fixed localization id in a new VrfString, so a page can bind both a label and a value. A
 * property stays null until its setter runs. Calling a setter again replaces the earlier pair.
 */
using Vrf.Report.Internals;

namespace Vrf.Report.Dto
{
    /// <summary>
    /// Capacity figures of an indoor unit in one mode (cooling or heating), each paired with its
    /// localized label.
    /// </summary>
    public class VrfCapacityGroup
    {
        /// <summary>
        /// The calculation list binds Cooling.Nominal.Value and Heating.Nominal.Value, so only the
        /// value half of this pair is printed there.
        /// </summary>
        public VrfString Nominal { get; private set; }

        public void SetNominal(string value)
        {
            Nominal = new VrfString(VrfLocalization.Nominal, value);
        }

        public VrfString ConditionDegree { get; private set; }

        public void SetConditionDegree(string value)
        {
            ConditionDegree = new VrfString(VrfLocalization.ConditionDegree, value);
        }

        public VrfString ConditionPercent { get; private set; }

        public void SetConditionPercent(string value)
        {
            ConditionPercent = new VrfString(VrfLocalization.ConditionPercent, value);
        }

        public VrfString CorrectedSensible { get; private set; }

        public void SetCorrectedSensible(string value)
        {
            CorrectedSensible = new VrfString(VrfLocalization.CorrectedSensible, value);
        }

        /// <summary>
        /// The calculation list prints the value half of this pair as the corrected capacity of
        /// each mode row.
        /// </summary>
        public VrfString CorrectedTotal { get; private set; }

        public void SetCorrectedTotal(string value)
        {
            CorrectedTotal = new VrfString(VrfLocalization.Total, value);
        }

        /// <summary>
        /// Both distributed capacities sit in every group, whichever mode the group describes.
        /// </summary>
        public VrfString DistributedCoolingCapacity { get; private set; }

        public void SetDistributedCoolingCapacity(string value)
        {
            DistributedCoolingCapacity = new VrfString(VrfLocalization.DistributedCoolingCapacity, value);
        }

        public VrfString DistributedHeatingCapacity { get; private set; }

        public void SetDistributedHeatingCapacity(string value)
        {
            DistributedHeatingCapacity = new VrfString(VrfLocalization.DistributedHeatingCapacity, value);
        }
    }
}
