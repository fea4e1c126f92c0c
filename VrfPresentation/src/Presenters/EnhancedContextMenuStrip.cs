/*
 * A context menu strip that hides itself as soon as any keyboard message reaches its window
 * procedure, while still handing that message on to the base handler.
 */
using System.Windows.Forms;

namespace Vrf.Presentation.Presenters
{
    public sealed class EnhancedContextMenuStrip : ContextMenuStrip
    {
        const int WM_KEYDOWN = 0x0100;
        const int WM_KEYUP = 0x0101;
        const int WM_CHAR = 0x0102;
        const int WM_SYSKEYDOWN = 0x0104;
        const int WM_SYSKEYUP = 0x0105;

        protected override void WndProc(ref Message m)
        {
            if (IsKeyPressed(m))
            {
                Hide();
            }

            // Hide has already run by this point, but the key message is still forwarded, so the
            // base processing of the key happens with the menu closed.
            base.WndProc(ref m);
        }

        private static bool IsKeyPressed(Message message)
        {
            var msg = message.Msg;
            return msg == WM_KEYDOWN ||
                   msg == WM_KEYUP ||
                   msg == WM_CHAR ||
                   msg == WM_SYSKEYDOWN ||
                   msg == WM_SYSKEYUP;
        }
    }
}
