/*
 * Adapts the shared mounting communication reroute tool to group wires; the static StartRerouting
 * creates an exclusive tool for one wire and starts rerouting at once.
 */
using Vrf.Presentation.ViewModels.Mounting;
using LanriDor.Design.Visuals.Mounting;

namespace LanriDor.Design.Tools.Mounting;

#nullable disable
internal sealed class GroupWireRerouteTool : 
  MountingCommunicationRerouteTool<GroupWire, GroupWireViewModel>
{
  public GroupWireRerouteTool(MountingDrawing drawing, GroupWire groupWire)
    : base(drawing, groupWire)
  {
    this.IsExclusive = true;
  }

  public static void StartRerouting(MountingDrawing drawing, GroupWire groupWire)
  {
    new GroupWireRerouteTool(drawing, groupWire).StartRerouting();
  }
}
