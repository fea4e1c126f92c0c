namespace Vrf.Report.Subreports.Descriptions_Table
{
    /// <summary>
    /// Power supply data of each outdoor unit of the system.
    /// </summary>
    public class ElectricalConnectionOutdoor : UnitDataPage
    {
        public ElectricalConnectionOutdoor() : base("Outdoors", "NameModel", null, null,
            "PowerWiring.Connections",
            "PowerWiring.Voltage",
            "PowerWiring.RunningCurrent",
            "PowerWiring.InputPower",
            "PowerWiring.Fuse")
        {
        }
    }
}
