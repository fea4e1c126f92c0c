using LanriDor;

namespace Vrf.Core
{
    /// <summary>
    /// represents a rap valve group.
    /// </summary>
    public struct TRAVValveGroup
    {
        /// <summary>
        /// Number of valves of the given model.
        /// </summary>
        public int qty;
        public string model;
        public TRapValve rapRef;
    }
}
