/*
 * Integer codes for fan speed levels; the numeric order is not speed order.
 */
namespace LanriDor
{
    public class TFanSpeed
    {
        public const int High = 0;
        public const int UltraHigh = 1;
        public const int Medium = 2;
        public const int Low = 3;
    }
}
