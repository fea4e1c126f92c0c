/*
 * Holds the piping-length and height limits of one system for a report, each as a VrfString built
 * from a localization key, the caller's raw text and meters as the unit. The properties have
 * private setters, so callers fill them through the Set methods, and each stays null until its Set
 * method runs. The two label properties read CommonStrings.Instance on every access instead of
 * storing text. ReportDescriptionLimitsSystems is a plain list of these objects, one entry per
 * system.
 */
using System.Collections.Generic;
using Vrf.Report.Internals;

namespace Vrf.Report.Dto
{
    public class ReportDescriptionLimitsSystem
    {
        /// <summary>
        /// Heading for the tubing-length group; Label_HeightResrictions further down heads the
        /// height group of indoor and outdoor differences.
        /// </summary>
        public VrfLocalizedString Lable_NameTable { get { return CommonStrings.Instance.Limitsystem; } }
        public VrfString MaxTubingLength { get; private set; }

        /// <summary>
        /// Every call builds a new VrfString and replaces the previous value, so calling a setter
        /// twice keeps only the last text.
        /// </summary>
        public void SetMaxTubingLength(string value)
        {
            this.MaxTubingLength = new VrfString(VrfLocalization.MaxTubingLength, value, VrfMeasures.Meter);
        }

        public VrfString MainTubingLength { get; private set; }
        public void SetMainTubingLength(string value)
        {
            this.MainTubingLength = new VrfString(VrfLocalization.MainTubingLength, value, VrfMeasures.Meter);
        }

        public VrfString Longes_Shortest { get; private set; }
        public void SetLonges_Shortest(string value)
        {
            this.Longes_Shortest = new VrfString(VrfLocalization.Longes_Shortest, value, VrfMeasures.Meter);
        }

        public VrfString Branch_IndoorUnit { get; private set; }
        public void SetBranch_IndoorUnit(string value)
        {
            this.Branch_IndoorUnit = new VrfString(VrfLocalization.Branch_IndoorUnit, value, VrfMeasures.Meter);
        }

        public VrfString TotalTubingLength { get; private set; }

        public void SetTotalTubingLength(string value)
        {
            this.TotalTubingLength = new VrfString(VrfLocalization.TotalTubingLength, value, VrfMeasures.Meter);
        }
        public VrfLocalizedString Label_HeightResrictions { get { return CommonStrings.Instance.HeightResrictions; } }
        public VrfString IndoorToIndoor { get; private set; }

        public void SetIndoorToIndoor(string value)
        {
            this.IndoorToIndoor = new VrfString(VrfLocalization.IndoorToIndoor, value, VrfMeasures.Meter);
        }

        public VrfString OutdoorToOutdoor { get; private set; }

        public void SetOutdoorToOutdoor(string value)
        {
            this.OutdoorToOutdoor = new VrfString(VrfLocalization.OutdoorToOutdoor, value, VrfMeasures.Meter);
        }

        public VrfString IndoorToOutdoor { get; private set; }

        public void SetIndoorToOutdoor(string value)
        {
            this.IndoorToOutdoor = new VrfString(VrfLocalization.IndoorToOutdoor, value, VrfMeasures.Meter);
        }
    }
    /// <summary>
    /// Adds no members; it only gives the list of systems its own type name for the report.
    /// </summary>
    public class ReportDescriptionLimitsSystems : List<ReportDescriptionLimitsSystem>{ }

}
