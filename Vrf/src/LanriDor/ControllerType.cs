namespace LanriDor {
    /// <summary>
    /// The kinds of controller an indoor unit's controller ID (a TControllerTypes value) stands
    /// for when its controller models are listed.
    /// </summary>
    public enum ControllerType {
        None = TControllerTypes.none,
        Standard = TControllerTypes.standard,
        Simplified = TControllerTypes.simplified,
        Wireless = TControllerTypes.wireless,
        Centralized = TControllerTypes.interfaceAdaptor,
        WirelessFSMHeatingCooling = TControllerTypes.wirelessFSMHeatingCooling,
        WirelessFSMCoolingOnly = TControllerTypes.wirelessFSMCoolingOnly
    }
}
