/*
 * Holds the heating-mode figures of a unit: heating capacity as a VrfString in kilowatts under the
 * nominal heating key, the COP text and three temperature conditions. Each condition pairs a label
 * read from CommonStrings on every access with a raw value string set by the caller.
 */
using Vrf.Report.Internals;

namespace Vrf.Report.Dto
{
    public class VrfTextHeatingMode
    {
        public VrfString HeatingCapacity { get; private set; }
        public string COP { get; set; }

        public void SetHeatingCapacity(string value)
        {
            // The property is HeatingCapacity, but its label comes from the NominalHeatingCapacity
            // key.
            this.HeatingCapacity = new VrfString(VrfLocalization.NominalHeatingCapacity, value, VrfMeasures.KiloWatt);
        }

        public string OutdoorTempWB
        {
            get { return string.Format("{0}", CommonStrings.Instance.OutdoorTempratureWB); }
        }

        public string OutdoorTempDB
        {
            get { return string.Format("{0}", CommonStrings.Instance.OutdoorTempratureDB); }
        }

        public string IndoorTempDB { get { return string.Format("{0}", CommonStrings.Instance.IndoorTempratureDB); } }
        public string OutdoorTempWBValue { get; set; }
        public string OutdoorTempDBValue { get; set; }
        public string IndoorTempDBValue { get; set; }
    }
}
