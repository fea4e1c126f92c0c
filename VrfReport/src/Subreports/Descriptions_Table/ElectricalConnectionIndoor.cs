namespace Vrf.Report.Subreports.Descriptions_Table
{
    /// <summary>
    /// Power supply data of each indoor unit of the system.
    /// </summary>
    public class ElectricalConnectionIndoor : UnitDataPage
    {
        public ElectricalConnectionIndoor() : base("Indoors", "NameTableElectricalConnection", null, null,
            "PowerWiring.Connections",
            "PowerWiring.Voltage",
            "PowerWiring.RunningCurrent",
            "PowerWiring.InputPower",
            "PowerWiring.Fuse")
        {
        }
    }
}
