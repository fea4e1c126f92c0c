namespace LanriDor
{
	/// <summary>
	/// Off-coil default is a compile-time constant; callers embed the value at build.
	/// </summary>
	public class ProjectConstants
	{
		/// <summary>
		/// Температура воздуха по умолчанию, °C
		/// </summary>
		public const float OffCoilDefaultTemperature = 12;
	}
}
