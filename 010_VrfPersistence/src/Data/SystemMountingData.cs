namespace Vrf.Persistence.Data
{
    public class SystemMountingData : SystemData
    {
        public bool ShowInstallationSpace { get; set; }
        public bool ShowMaintenanceArea { get; set; }
        public bool UnitsMinSizeEnabled { get; set; }
        /// <summary>
        /// Filled by MountingSystemWriter.AddAdditionalItems in the system view model's order; left
        /// null when the view model has no connector list.
        /// </summary>
        public CommunicationConnectorData[] CommunicationConnectors { get; set; }
    }
}
