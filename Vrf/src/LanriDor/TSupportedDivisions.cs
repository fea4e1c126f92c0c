
/*
 * Static checks that classify an outdoor division by reading one of its flags; each returns false
 * for a null division, so callers need no null test.
 */
namespace LanriDor
{
    public class TSupportedDivisions
    {
        public static bool isGasVRF(TSOutdoorDivision div)
        {
            if (div == null)
            {
                return false;
            }


            return div.IsGasVRF;
        }


        public static bool isElectricVRF(TSOutdoorDivision div)
        {
            if (div == null)
            {
                return false;
            }

            return div.isElectricVRF;
        }


        /// <summary>
        /// Answers with the IsSplit flag, so a split division counts here.
        /// </summary>
        public static bool isPAC(TSOutdoorDivision div)
        {
            if (div == null)
            {
                return false;
            }

            return div.IsSplit;
        }
    }
}
