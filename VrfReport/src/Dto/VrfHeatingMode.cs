/*
 * Holds the inside and outside heating temperatures as VrfStrings in degrees Celsius, each set by
 * a method that attaches a localization key and the unit.
 */
using Vrf.Report.Internals;

namespace Vrf.Report.Dto
{
    public class VrfHeatingMode
    {
        public void SetInsideDB(string value)
        {
            Inside = new VrfString(VrfLocalization.InsideDB, value, VrfMeasures.Celsius);
        }

        /// <summary>
        /// Lets the caller choose the label key for Inside while keeping the Celsius unit; the
        /// one-argument form always uses InsideDB.
        /// </summary>
        public void SetInsideDB(VrfLocalization vrfLocalization, string value)
        {
            Inside = new VrfString(vrfLocalization, value, VrfMeasures.Celsius);
        }

        public VrfString Inside { get; private set; }

        public void SetOutsideWB(string value)
        {
            Outside = new VrfString(VrfLocalization.OutsideWB, value, VrfMeasures.Celsius);
        }

        public VrfString Outside { get; private set; }

        /// <summary>
        /// Builds a new instance on each read, with both values set to VrfString.Empty, whereas the
        /// plain constructor leaves them null.
        /// </summary>
        public static VrfHeatingMode Empty
        {
            get
            {
                return new VrfHeatingMode
                {
                    Inside = VrfString.Empty,
                    Outside = VrfString.Empty
                };
            }
        }
    }
}
