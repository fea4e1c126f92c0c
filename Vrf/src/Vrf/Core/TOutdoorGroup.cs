/*
 * An outdoor group: a count, a model name and a reference to one outdoor unit.
 */
namespace Vrf.Core
{
    public struct TOutdoorGroup
    {
        public int qty;
        public LanriDor.TOutdoor unitRef;
        public string model;
    }
}
