namespace Vrf.Core
{
    /// <summary>
    /// Product category of Systems.
    /// </summary>
    public enum ProductType : short
    {
        /// <summary>
        /// [VRF]
        /// </summary>
        Vrf = 0,
        /// <summary>
        /// [Split]
        /// </summary>
        Split = 1
    }
}
