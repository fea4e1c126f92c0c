/*
 * Lists units of measure; each member but Unknown, the zero value, has a Measure attribute holding
 * the symbol string printed with it.
 */
namespace Vrf.Report.Internals {
	public enum VrfMeasures {
		Unknown,
		[Measure("W")]
		Watt,
		[Measure("kW")]
		KiloWatt,
		[Measure("V")]
		Volt,
		[Measure("Hz")]
		Hertz,
		[Measure("A")]
		Ampere,
		[Measure("mm")]
		Millimeter,
		[Measure("m")]
		Meter,
		[Measure("kg")]
		Kilogramme,
		[Measure("˚C")]
		Celsius,
		[Measure("%")]
		Percent,
		[Measure("kg/m3")]
		Volume,
		/// <summary>
		/// Unlike the other members, Voltage's string holds more than a bare unit symbol and ends
		/// with a space.
		/// </summary>
		[Measure("V ~ 50 ")]
		Voltage,
		[Measure("m3/h")]
		FlowVolume,
		[Measure("hp")]
		Horsepower
	}
}
