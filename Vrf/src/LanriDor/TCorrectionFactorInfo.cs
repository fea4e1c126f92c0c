/*
 * Holds one system's correction inputs: temperatures, height/length values, frost and four use
 * flags. It also stores cooling and heating N, real kW and F16 results.
 */
namespace LanriDor
{
	public sealed class TCorrectionFactorInfo
	{
		public float coolingtemperature;

		public float coolingheightLength;

		public float heatingtemperature;

		public float heatingheightLength;

		public float heatingfrost;

		public bool IDUcoolingTempUsed;

		public bool IDUheatingTempUsed;

		public bool IDUcoolingHeightLengthUsed;

		public bool IDUheatingHeightLengthUsed;

		/// <summary>
		/// Results start at 1.0, so an unset factor multiplies as a neutral value.
		/// </summary>
		public double coolingN = 1.0;

		public double coolingRealKw = 1.0;

		public double coolingF16 = 1.0;

		public double heatingN = 1.0;

		public double heatingRealKw = 1.0;

		public double heatingF16 = 1.0;
	}
}
