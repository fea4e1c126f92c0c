namespace Vrf.Core
{
    /// <summary>
    /// Represents a panel group.
    /// </summary>
    public struct TPanelGroup
    {
        /// <summary>
        /// Number of panels of this model.
        /// </summary>
        public int qty;
        public string model;
    }
}
