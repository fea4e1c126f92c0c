namespace Vrf.Core
{
    public enum SystemType
    {
        /// <summary>
        /// Principle is 0, so it is the default system type.
        /// </summary>
        Principle = 0,
        Mounting
    }
}
