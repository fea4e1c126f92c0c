/*
 * Holds a unit's length, height and depth as VrfStrings in millimeters. Each value is set by its
 * own method, which pairs the text with a localization key and the unit. A value stays null until
 * it is set, and Empty gives placeholders instead.
 */
using Vrf.Report.Internals;

namespace Vrf.Report.Dto
{
    public class VrfDimensions
    {
        public VrfString Length { get; private set; }

        public void SetLength(string value)
        {
            // Example: "950" is stored with millimeters as its unit. Nothing parses or checks the
            // text, so any string is accepted.
            Length = new VrfString(VrfLocalization.Length, value, VrfMeasures.Millimeter);
        }

        public VrfString Height { get; private set; }

        public void SetHeight(string value)
        {
            Height = new VrfString(VrfLocalization.Height, value, VrfMeasures.Millimeter);
        }

        public VrfString Depth { get; private set; }

        public void SetDepth(string value)
        {
            Depth = new VrfString(VrfLocalization.Depth, value, VrfMeasures.Millimeter);
        }
        /// <summary>
        /// Builds a new instance on each read, with all three values set to VrfString.Empty, like
        /// the other Empty members.
        /// </summary>
        public static VrfDimensions Empty
        {
            get
            {
                return new VrfDimensions
                {
                    Length = VrfString.Empty,
                    Height = VrfString.Empty,
                    Depth = VrfString.Empty
                };
            }
        }
    }
}
