using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Principle;

namespace LanriDor.Design.Tools.Principle
{
    /// <summary>
    /// Tool that walks the control wires of zero length of a principle drawing, in the order the
    /// drawing lists them.
    /// </summary>
    internal sealed class FindZeroLengthWireTool : FindZeroLengthTool
    {
        public FindZeroLengthWireTool(PrincipleDrawing drawing) : base(drawing) { }

        public FindZeroLengthWireTool(PrincipleDrawing drawing, CommunicationViewModel startupCommunication) : base(drawing, startupCommunication) { }
    }
}
