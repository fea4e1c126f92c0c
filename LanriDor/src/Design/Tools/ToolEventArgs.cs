using System;

namespace LanriDor.Design.Tools
{
    /// <summary>
    /// Event data naming the tool a VrfDrawing activated or deactivated.
    /// </summary>
    public sealed class ToolEventArgs : EventArgs
    {
        private readonly ITool _tool;

        public ToolEventArgs(ITool tool)
        {
            _tool = tool;
        }

        public ITool Tool
        {
            get { return _tool; }
        }
    }
}
