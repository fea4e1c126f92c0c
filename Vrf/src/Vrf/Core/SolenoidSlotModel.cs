/*
 * Pairs a TSolenoid with a slot number; both can be set freely.
 */
namespace Vrf.Core
{
    using LanriDor;

    public sealed class SolenoidSlotModel
    {
        public TSolenoid TSolenoid { get; set; }

        public int SlotNo { get; set; }
    }
}
