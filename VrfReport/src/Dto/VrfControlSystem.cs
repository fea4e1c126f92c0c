/*
 * Holds labeled control-system values for a report as VrfString properties. Each property is set
 * only through its Set method, which pairs the value with a fixed localized caption. Empty gives a
 * fresh instance whose properties all start as VrfString.Empty.
 */
using Vrf.Report.Internals;

namespace Vrf.Report.Dto
{
    public partial class VrfControlSystem
    {
        public void SetRc(string value)
        {
            Rc = new VrfString(VrfLocalization.RC, value);
        }

        public VrfString Rc { get; private set; }

        /// <summary>
        /// T10 takes a flag rather than text: true stores the caption's own ToString text as the
        /// value, and false stores an empty string.
        /// </summary>
        public void SetT10(bool value)
        {
            string t10View = value ? VrfLocalization.T10.ToString() : "";
            T10 = new VrfString(VrfLocalization.T10, t10View);
        }

        public VrfString T10 { get; private set; }

        public void SetRs(string value)
        {
            Rs = new VrfString(VrfLocalization.RS, value);
        }

        public VrfString Rs { get; private set; }

        public void SetIa(string value)
        {
            Ia = new VrfString(VrfLocalization.IA, value);
        }

        public VrfString Ia { get; private set; }

        public static VrfControlSystem Empty
        {
            get
            {
                return new VrfControlSystem
                {
                    Rc = VrfString.Empty,
                    T10 = VrfString.Empty,
                    Rs = VrfString.Empty,
                    Ia = VrfString.Empty,
                    ControlsAll = VrfString.Empty
                };
            }
        }
    }
}
