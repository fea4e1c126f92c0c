/*
 * An indoor group: a count, a model name and a reference to one indoor unit.
 */
namespace Vrf.Core
{
    public struct TIndoorGroup
    {
        public int qty;
        public LanriDor.TIndoor unitRef;
        public string model;
    }
}
