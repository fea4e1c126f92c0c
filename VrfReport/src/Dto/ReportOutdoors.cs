/*
 * A list of outdoor units that exposes all their model names as one localized VrfString, built on
 * first read and then cached.
 */
using System.Collections.Generic;
using Vrf.Report.Internals;

namespace Vrf.Report.Dto
{
    public class ReportOutdoors : List<ReportOutdoor>
    {
        public ReportOutdoors()
        {
        }
        /// <summary>
        /// Cache for OutdoorUnitNames. It is never rebuilt, so units added after the first read are
        /// missing from it.
        /// </summary>
        public VrfString _outdoorUnitNames;
        public VrfString OutdoorUnitNames
        {
            get
            {
                if (this._outdoorUnitNames == null)
                {
                    this._outdoorUnitNames = new VrfString(VrfLocalization.OutdoorUnitS, this.GetOutdoorNames());
                }
                return this._outdoorUnitNames;
            }
        }
        private string GetOutdoorNames()
        {
            var vrfName = new System.Text.StringBuilder();

            foreach (var outdoor in this)
            {
                vrfName.Append(outdoor.Model.Value);
                vrfName.AppendLine();
            }

            // Each model is followed by a newline and trimming drops the last one, e.g. models A
            // and B give "A", a newline, then "B". An empty list yields an empty string.
            return vrfName.ToString().TrimEnd('\r', '\n');
        }
    }
}
