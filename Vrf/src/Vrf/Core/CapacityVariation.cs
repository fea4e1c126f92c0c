/*
 * Holds cooling and heating capacity values for one indoor model name and system type.
 */
namespace Vrf.Core
{
    public class CapacityVariation
    {
        public string IndoorModel { get; set; }
        public double CoolingCapacity { get; set; }
        public double HeatingCapacity { get; set; }
        public string SystemType { get; set; }


        public CapacityVariation() { }
    }
}
