/*
 * Adapts the shared mounting communication reroute tool to control wires; the static
 * StartRerouting creates an exclusive tool for one wire and starts rerouting at once.
 */
using Vrf.Presentation.ViewModels.Mounting;
using LanriDor.Design.Visuals.Mounting;

namespace LanriDor.Design.Tools.Mounting;

#nullable disable
internal sealed class ControlWireRerouteTool : 
  MountingCommunicationRerouteTool<ControlWire, ControlWireViewModel>
{
  public ControlWireRerouteTool(MountingDrawing drawing, ControlWire controlWire)
    : base(drawing, controlWire)
  {
    this.IsExclusive = true;
  }

  public static void StartRerouting(MountingDrawing drawing, ControlWire controlWire)
  {
    new ControlWireRerouteTool(drawing, controlWire).StartRerouting();
  }
}
