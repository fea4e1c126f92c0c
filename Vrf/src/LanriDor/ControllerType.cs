namespace LanriDor {
    /// <summary>
    /// The kinds of controller an indoor unit's controller ID (a TControllerTypes value) stands
    /// for when its controller models are listed.
    /// </summary>
    public enum ControllerType {
        None = TControllerTypes.none,
        King = TControllerTypes.standard,
        Queen = TControllerTypes.simplified,
        JackFd = TControllerTypes.wireless,
        Centralized = TControllerTypes.interfaceAdaptor,
        AoYiFd = TControllerTypes.wirelessFSMHeatingCooling,
        SungMuFd = TControllerTypes.wirelessFSMCoolingOnly
    }
}
