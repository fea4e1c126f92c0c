/*
 * Holds the cooling-mode figures of a unit: nominal cooling capacity as a VrfString in kilowatts,
 * the EnergyER text and three temperature conditions. Each condition pairs a label read from
 * CommonStrings on every access with a plain value string set by the caller.
 */
using Vrf.Report.Internals;

namespace Vrf.Report.Dto
{
    public class VrfTextCoolingMode
    {
        public VrfString NominalCoolingCapacity { get; private set; }
        public string EnergyER { get; set; }

        public void SetNominalCoolingCapacity(string value)
        {
            this.NominalCoolingCapacity = new VrfString(VrfLocalization.NominalCoolingCapacity, value, VrfMeasures.KiloWatt);
        }

        /// <summary>
        /// string.Format with "{0}" turns the CommonStrings entry into its string form for binding.
        /// </summary>
        public string OutdoorTempDB { get { return string.Format("{0}", CommonStrings.Instance.OutdoorTempratureDB); } }
        public string IndoorTempWB { get { return string.Format("{0}", CommonStrings.Instance.IndoorTempratureWB); } }
        public string IndoorTempDB { get { return string.Format("{0}", CommonStrings.Instance.IndoorTempratureDB); } }
        public string OutdoorTempDBValue { get; set; }
        public string IndoorTempWBValue { get; set; }
        public string IndoorTempDBValue { get; set; }
    }
}
