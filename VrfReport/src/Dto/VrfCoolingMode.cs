/*
 * Holds the inside and outside cooling temperatures as VrfStrings in degrees Celsius, each set by
 * a method that attaches a localization key and the unit.
 */
using Vrf.Report.Internals;

namespace Vrf.Report.Dto
{
    public class VrfCoolingMode
    {
        public void SetInsideWB(string value)
        {
            Inside = new VrfString(VrfLocalization.InsideWB, value, VrfMeasures.Celsius);
        }

        /// <summary>
        /// Lets the caller choose the label key for Inside while keeping the Celsius unit; the
        /// one-argument form always uses InsideWB.
        /// </summary>
        public void SetInsideWB(VrfLocalization vrfLocalization, string value)
        {
            Inside = new VrfString(vrfLocalization, value, VrfMeasures.Celsius);
        }

        public VrfString Inside { get; private set; }

        public void SetOutsideDB(string value)
        {
            Outside = new VrfString(VrfLocalization.OutsideDB, value, VrfMeasures.Celsius);
        }

        public VrfString Outside { get; private set; }

        /// <summary>
        /// Builds a new instance on each read, with both values set to VrfString.Empty, whereas the
        /// plain constructor leaves them null.
        /// </summary>
        public static VrfCoolingMode Empty
        {
            get
            {
                return new VrfCoolingMode
                {
                    Inside = VrfString.Empty,
                    Outside = VrfString.Empty
                };
            }
        }
    }
}
