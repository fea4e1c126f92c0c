using Vrf.Report.Internals;

namespace Vrf.Report.Dto
{
    /// <summary>
    /// One warning of a system: the system's name and the warning text, each paired with its
    /// localized label.
    /// </summary>
    public class ReportWarning
    {
        public VrfString SystemName { get; private set; }

        public void SetSystemName(string value)
        {
            SystemName = new VrfString(VrfLocalization.SystemName, value);
        }

        public VrfString WarningText { get; private set; }

        public void SetWarningText(string value)
        {
            WarningText = new VrfString(VrfLocalization.WarningText, value);
        }
    }
}
