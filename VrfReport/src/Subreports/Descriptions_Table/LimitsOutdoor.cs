namespace Vrf.Report.Subreports.Descriptions_Table
{
    /// <summary>
    /// Piping length and height limits of each outdoor unit of the system.
    /// </summary>
    public class LimitsOutdoor : UnitDataPage
    {
        public LimitsOutdoor() : base("Outdoors", "NameModel", null, null,
            "MaxLength",
            "MaxHeight",
            "Parameters.MaxDifference",
            "Parameters.MaxOverallTotalPipingLength",
            "Parameters.MaxNumberOfConnectibleIndoorUnits",
            "Defrosting")
        {
        }
    }
}
