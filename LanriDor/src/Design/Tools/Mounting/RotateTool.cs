/*
 * Rotate tool with no target; it adds nothing to VrfTool's behaviour.
 */
using Vrf.Design;

namespace LanriDor.Design.Tools.Mounting
{
	public sealed class RotateTool : VrfTool<Visual> {
		public RotateTool(Drawing drawing) : base(drawing, null)
		{
		}
	}
}
