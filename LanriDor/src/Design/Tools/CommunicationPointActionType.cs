/*
 * Actions on a communication point; None is the zero default.
 */
namespace LanriDor.Design.Tools
{
    internal enum CommunicationPointActionType
    {
        None,
        Delete,
        Convert,
        SetBreakLength,
        Remove
    }
}
