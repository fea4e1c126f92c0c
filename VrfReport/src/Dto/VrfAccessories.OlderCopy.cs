/*
 * Holds three labeled accessory values for a report, each a VrfString that pairs a localized
 * caption with a text value. Empty builds an instance with every property set to VrfString.Empty.
 * Each Set method then replaces one property with a new VrfString.
 */
using Vrf.Report.Internals;

namespace Vrf.Report.Dto
{
    public class VrfAccessories
    {
        /// <summary>
        /// Each read returns a fresh instance, so calling a Set method on one result never changes
        /// another.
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

        public void SetExpansionValue(string value)
        {
            ExpansionValue = new VrfString(VrfLocalization.ExternalExpansion, value);
        }
        public VrfString ExpansionValue { get; private set; }
    }
}
