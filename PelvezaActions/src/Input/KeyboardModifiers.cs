namespace Vrf.Actions.Input
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Modifier keys of a shortcut. The values equal the modifier bits of <see cref="Keys"/>.
    /// </summary>
    [Flags]
    public enum KeyboardModifiers
    {
        Shift = Keys.Shift,
        Control = Keys.Control,
        Alt = Keys.Alt
    }
}
