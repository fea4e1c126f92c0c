/*
 * Plain data record linking an outdoor model and an indoor model with an indoor count and a class.
 */
namespace Vrf.Core
{
    public sealed class AirCurtainPACiCombination
    {
        public int Id { get; set; }

        public string OutdoorModel { get; set; }

        public string IndoorModel { get; set; }

        public int IndoorsCount { get; set; }

        public int Class { get; set; }
    }
}
