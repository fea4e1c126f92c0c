/*
 * Holds the header data of a report: number of systems, file name, author, project name and
 * version, each wrapped in a VrfString with its localization key and no unit, plus the report
 * date.
 */
using System;
using Vrf.Report.Internals;

namespace Vrf.Report.Dto
{
    public class ReportMetadata
    {
        public void SetNumberOfSystems(string value)
        {
            this.NumberOfSystems = new VrfString(VrfLocalization.NumOfSystems,value);
        }
        public VrfString NumberOfSystems { get; private set; }
        public void SetFileName(string value)
        {
            this.FileName = new VrfString(VrfLocalization.FileName,value);
        }
        public VrfString FileName { get; private set; }
        public void SetAuthor(string value)
        {
            this.Author = new VrfString(VrfLocalization.Author, value);
        }
        public VrfString Author { get; private set; }
        public void SetProjectName(string value)
        {
            this.ProjectName = new VrfString(VrfLocalization.ProjectName, value);
        }
        public VrfString ProjectName { get; private set; }
        public void SetVrfVersion(string value)
        {
            this.VrfVersion = new VrfString(VrfLocalization.VrfVersion, value);
        }
        public VrfString VrfVersion { get; private set; }

        /// <summary>
        /// Formats DateTime.Now with the short date pattern of the current culture on every read;
        /// the date is not stored, so it reflects the moment the report reads it.
        /// </summary>
        public string ReportDate {get { return DateTime.Now.ToString("d"); }}
    }
}
