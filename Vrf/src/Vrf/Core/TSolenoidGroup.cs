using LanriDor;

namespace Vrf.Core
{
    /// <summary>
    /// Represents a Solenoid group.
    /// </summary>
    public struct TSolenoidGroup
    {
        /// <summary>
        /// Number of solenoids of the given model.
        /// </summary>
        public int qty;
        public string model;
        public TSolenoid solnoidRef;
    }
}
