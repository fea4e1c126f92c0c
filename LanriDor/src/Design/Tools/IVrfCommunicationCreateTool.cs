using System;
using Vrf;
using Vrf.Design;

namespace LanriDor.Design.Tools
{
    /// <summary>
    /// Interface pro Create tool Pipes a Wires.
    /// </summary>
    internal interface IVrfCommunicationCreateTool
    {
        /// <summary>
        /// Raised to ask the host which point type to insert.
        /// </summary>
        event EventHandler<PointTypeEventArgs> NeedPointTypeToInsert;
        void EndDrawing(IViewport pnlCanvas);
    }
}
