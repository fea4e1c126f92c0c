/*
 * Locates positions in a flat list of DXF groups by linear scan: header variables, section ends,
 * table ends, or the first group matching a predicate. Section lookups have a side effect: a
 * section that is missing is created just before the EOF group, so they return a valid index.
 * Table and variable lookups return -1 instead.
 */
using System;
using System.Collections.Generic;
using Vrf.Dxf.Objects;

namespace Vrf.Dxf
{
    internal static class DxfGroupExtensions
    {
        #region Auxiliary methods

        internal static int GetStartOfVariable(this IList<DxfGroup> dxfGroups, string variableName)
        {
            int endOfHeader = dxfGroups.GetEndOfSection("HEADER");
            // Scans from the start of the list up to the HEADER ENDSEC for a code 9 group whose
            // text equals the name exactly.
            for (int index = 0; index < endOfHeader; index++)
            {
                DxfGroup dxfGroup = dxfGroups[index];
                if (dxfGroup.Code != 9)
                    continue;
                if ((string) dxfGroups[index].Value == variableName)
                    return index;
            }
            return -1;
        }

        internal static int GetStartOfSection(this IList<DxfGroup> dxfGroups, string sectionName)
        {
            for (int index = 0; index < dxfGroups.Count; index++)
            {
                if (dxfGroups[index].IsStartOfSection())
                {
                    if ((string) dxfGroups[index + 1].Value == sectionName)
                        return index;
                }
            }
            // A missing section is appended just before EOF, and the index returned is its SECTION
            // marker, two groups before its ENDSEC.
            return CreateSection(dxfGroups, sectionName) - 2;
        }

        internal static int GetEndOfSection(this IList<DxfGroup> dxfGroups, string sectionName)
        {
            string currentSection = string.Empty;
            for (int index = 0; index < dxfGroups.Count; index++)
            {
                if (dxfGroups[index].IsStartOfSection())
                {
                    // The group after a SECTION marker names it, and that name stays current until
                    // the next SECTION, so an ENDSEC matches only for the section it closes.
                    currentSection = (string) dxfGroups[index + 1].Value;
                }
                else if (dxfGroups[index].IsEndOfSection() && currentSection == sectionName)
                {
                    return index;
                }
            }
            return CreateSection(dxfGroups, sectionName);
        }

        internal static int GetGroupIndex(this IEnumerable<DxfGroup> dxfGroups, Func<DxfGroup, bool> predicate)
        {
            int index = 0;
            foreach (var dxfGroup in dxfGroups)
            {
                if (predicate(dxfGroup))
                    return index;
                index++;
            }
            return -1;
        }

        internal static int GetEndOfTableIndex(this IList<DxfGroup> dxfGroups, string tableName)
        {
            string currentSection = string.Empty;
            for (int index = 0; index < dxfGroups.Count; index++)
            {
                if (dxfGroups[index].IsStartOfTable())
                {
                    // Same tracking as for sections, using the name in the group after each TABLE
                    // marker.
                    currentSection = (string)dxfGroups[index + 1].Value;
                }
                else if (dxfGroups[index].IsEndOfTable() && currentSection == tableName)
                {
                    return index;
                }
            }
            return -1;
        }

        private static int CreateSection(this IList<DxfGroup> dxfGroups, string sectionName)
        {
            // Requires an EOF group in the list. The three inserts at one index end up in the
            // order SECTION, name, ENDSEC; e.g. EOF at 100 gives SECTION 100, name 101, ENDSEC
            // 102, EOF 103, and 102 is returned.
            int index = dxfGroups.GetGroupIndex(DxfExtensions.IsEndOfFile);
            dxfGroups.Insert(index, new DxfGroup(0, "ENDSEC"));
            dxfGroups.Insert(index, new DxfGroup(2, sectionName));
            dxfGroups.Insert(index, new DxfGroup(0, "SECTION"));
            return index + 2;
        }

        #endregion
    }
}
