/*
 * Holds an indoor unit's main and sub controller choices, each as an int with a model int and
 * wireless flag, plus remote sensor fields; as a struct it is copied whenever assigned.
 */
namespace LanriDor.Wizard;

/// <summary>
/// Represents the controllers selected for an indoor unit.
/// </summary>
public struct IndoorUnitControls
{
    public int MainController { get; set; }
    public int MainControllerModel { get; set; }
    public bool SpecialisedWirelessMain { get; set; }
    public int SubController { get; set; }
    public int SubControllerModel { get; set; }
    public bool SpecialisedWirelessSub { get; set; }
    public bool T10 { get; set; }
    public bool RemoteSensor { get; set; }
    public int RemoteSensorModel { get; set; }
}
