namespace LanriDor.Commands
{
    /// <summary>
    /// Controller model ids that the update of old wireless controllers looks for: the wireless
    /// model that an indoor with the old-wireless option shows under its former name.
    /// </summary>
    internal enum ControllerModel
    {
        WirelessMaster = 10
    }
}
