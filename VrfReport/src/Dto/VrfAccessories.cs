/*
 * Holds a unit's accessory values as VrfStrings, each paired with its own localization key by a
 * Set method.
 */
using Vrf.Report.Internals;

namespace Vrf.Report.Dto
{
    public class VrfAccessories
    {
        /// <summary>
        /// Builds a new instance on every read with all three values set to VrfString.Empty,
        /// whereas the plain constructor leaves them null.
        /// </summary>
        public static VrfAccessories Empty
        {
            get
            {
                return new VrfAccessories
                {
                    Panel = VrfString.Empty,
                    TemperatureControl = VrfString.Empty,
                    ExpansionValue = VrfString.Empty
                };
            }
        }

        public void SetPanel(string value)
        {
            Panel = new VrfString(VrfLocalization.Panel, value);
        }

        public VrfString Panel { get; private set; }

        public void SetTemperatureControl(string value)
        {
            TemperatureControl = new VrfString(VrfLocalization.OfCoilTemperature, value);
        }

        public VrfString TemperatureControl { get; private set; }

        /// <summary>
        /// Stores the value under the ExternalExpansion key, just as TemperatureControl above uses
        /// the OfCoilTemperature key.
        /// </summary>
        public void SetExpansionValue(string value)
        {
            ExpansionValue = new VrfString(VrfLocalization.ExternalExpansion, value);
        }

        public VrfString ExpansionValue { get; private set; }
    }
}
