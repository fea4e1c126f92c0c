/*
 * Holds a floor view model together with a unit count; the constructor sets both values and
 * nothing else can change them.
 */
using Vrf.Presentation.ViewModels;

namespace LanriDor.Classes
{
    public sealed class FloorInfo
    {
        public FloorInfo(FloorViewModel floor, int unitsCount)
        {
            Floor = floor;
            UnitsCount = unitsCount;
        }

        public FloorViewModel Floor { get; private set; }

        public int UnitsCount { get; private set; }
    }
}
