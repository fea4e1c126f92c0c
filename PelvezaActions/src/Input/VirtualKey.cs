namespace Vrf.Actions.Input
{
    using System.Windows.Forms;

    /// <summary>
    /// Key of a shortcut without its modifiers. The values equal the key codes of <see cref="Keys"/>.
    /// </summary>
    public enum VirtualKey
    {
        None = Keys.None,
        Escape = Keys.Escape,
        Delete = Keys.Delete,
        A = Keys.A,
        B = Keys.B,
        C = Keys.C,
        D = Keys.D,
        E = Keys.E,
        F = Keys.F,
        G = Keys.G,
        H = Keys.H,
        I = Keys.I,
        J = Keys.J,
        K = Keys.K,
        L = Keys.L,
        M = Keys.M,
        N = Keys.N,
        O = Keys.O,
        P = Keys.P,
        Q = Keys.Q,
        R = Keys.R,
        S = Keys.S,
        T = Keys.T,
        U = Keys.U,
        V = Keys.V,
        W = Keys.W,
        X = Keys.X,
        Y = Keys.Y,
        Z = Keys.Z,
        Multiply = Keys.Multiply
    }
}
