/*
 * Capacity kinds: heating, cooling and sensible, with zero meaning undefined.
 */
namespace LanriDor.Classes.enums
{
    public enum CapacitiesType
    {
        Undefined = 0,

        Heating = 1,

        Cooling = 2,

        Sensible = 3
    }
}
