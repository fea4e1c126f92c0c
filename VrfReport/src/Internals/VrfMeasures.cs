/*
 * Lists the units of measure used in report values; each member except Unknown carries a Measure
 * attribute with its printed symbol.
 */
namespace Vrf.Report.Internals
{
    public enum VrfMeasures
    {
        /// <summary>
        /// Unknown has no Measure attribute and, as the first member, is the default value.
        /// </summary>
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
        /// Voltage carries a longer symbol text than Volt, ending in a space.
        /// </summary>
        [Measure("V ~ 50 ")]
        Voltage,
        [Measure("m3/h")]
        FlowVolume,
        [Measure("hp")]
        Horsepower
    }
}
