using Vrf.Presentation.ViewModels.Mounting;
using LanriDor.Design.Visuals.Mounting;

namespace LanriDor.Design.Tools.Mounting;

#nullable disable
/// <summary>
/// Reroutes a pipe on an installation drawing. It is exclusive from construction, like the control
/// wire tool.
/// </summary>
internal sealed class PipeRerouteTool : 
  MountingCommunicationRerouteTool<Pipe, PipeViewModel>
{
  public PipeRerouteTool(MountingDrawing drawing, Pipe pipe)
    : base(drawing, pipe)
  {
    this.IsExclusive = true;
  }

  /// <summary>
  /// Creates the tool and starts rerouting straight away. The caller does not keep the instance.
  /// </summary>
  public static void StartRerouting(MountingDrawing drawing, Pipe pipe)
  {
    new PipeRerouteTool(drawing, pipe).StartRerouting();
  }
}
