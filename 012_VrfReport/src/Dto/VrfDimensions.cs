using Vrf.Report.Internals;

namespace Vrf.Report.Dto
{
    /// <summary>
    /// Outer dimensions of a unit. All three are in millimeters.
    /// </summary>
    public class VrfDimensions
    {
        public VrfString Length { get; private set; }

        public void SetLength(string value)
        {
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
        /// Has no initializer, so it is null until assigned. Unlike the other Empty members, it
        /// does not build an instance.
        /// </summary>
        public static VrfDimensions Empty;
    }
}
