using System;
using System.Windows.Forms;

namespace LanriDor.Design.Tools
{
    /// <summary>
    /// Event data with the cursor a tool wants the panel to show.
    /// </summary>
    public sealed class CursorEventArgs : EventArgs
    {
        private readonly Cursor _cursor;

        public CursorEventArgs(Cursor cursor)
        {
            _cursor = cursor;
        }

        public Cursor Cursor
        {
            get { return _cursor; }
        }
    }
}
