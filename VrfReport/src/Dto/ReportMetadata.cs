/*
 * Carries the report header values, each stored as a VrfString that pairs a localization key with
 * the caller's text. Values can only be set through the Set methods, each of which replaces the
 * whole VrfString, and any value never set stays null. The report date is not stored but read from
 * the clock.
 */
using System;
using Vrf.Report.Internals;

namespace Vrf.Report.Dto
{
    public class ReportMetadata
    {
        public ReportMetadata()
        {
        }

        public VrfString NumberOfSystems { get; private set; }

        public void SetNumberOfSystems(string value)
        {
            NumberOfSystems = new VrfString(VrfLocalization.NumOfSystems, value);
        }

        public VrfString FileName { get; private set; }

        public void SetFileName(string value)
        {
            FileName = new VrfString(VrfLocalization.FileName, value);
        }

        public VrfString Author { get; private set; }

        public void SetAuthor(string value)
        {
            Author = new VrfString(VrfLocalization.Author, value);
        }

        public VrfString ProjectName { get; private set; }

        public void SetProjectName(string value)
        {
            ProjectName = new VrfString(VrfLocalization.ProjectName, value);
        }

        public VrfString VrfVersion { get; private set; }

        public void SetVrfVersion(string value)
        {
            VrfVersion = new VrfString(VrfLocalization.VrfVersion, value);
        }

        /// <summary>
        /// Formats the current local date with the culture's short date pattern "d" on every read,
        /// so two reads on either side of midnight differ.
        /// </summary>
        public string ReportDate { get { return DateTime.Now.ToString("d"); } }
    }
}
