using System;
using System.Collections.Generic;

namespace LanriDor.Design.Tools
{
    /// <summary>
    /// Event data with the commands a tool offers in its context menu.
    /// </summary>
    public sealed class ToolCommandEventArgs : EventArgs
    {
        private readonly IEnumerable<IToolCommand> _commands;

        public ToolCommandEventArgs(IEnumerable<IToolCommand> commands)
        {
            _commands = commands;
        }

        public IEnumerable<IToolCommand> Commands
        {
            get { return _commands; }
        }
    }
}
