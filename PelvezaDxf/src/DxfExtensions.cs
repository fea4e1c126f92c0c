/*
 * Extension helpers for DXF text and groups: turning escape sequences into characters, recognizing
 * structural marker groups such as SECTION, TABLE, BLOCK and EOF by code 0 and their text,
 * spotting application-defined groups and extended data, and converting between Julian day numbers
 * and DateTime. The composer and the group-list helpers rely on the marker tests to find where
 * sections, tables and the file end.
 */
using System;
using System.Text.RegularExpressions;

namespace Vrf.Dxf
{
    public static class DxfExtensions
    {
        /// <summary>
        /// Offset between a Julian day number and an OLE Automation date, e.g. Julian 2415020 maps
        /// to OADate 1.0.
        /// </summary>
        private const double OleToJulianOrigin = 2415019;

        /// <summary>
        /// Converts escape sequences \U+XXXX to UTF16 representation.
        /// This function also converts the diameter symbol (%%C).
        /// </summary>
        /// <param name="str">The string to transform.</param>
        /// <returns>The string with the escape sequences converted.</returns>
        /// <remarks>
        /// The control sequence %%C is replaced by Ø.
        /// </remarks>
        public static string ToUnicode(this string str)
        {
            str = str.Replace("%%C", Convert.ToChar(216).ToString());
            // Matches a backslash, an uppercase U and a plus, then exactly four hex digits of
            // either case, e.g. \U+00B0 becomes the character with code 0xB0.
            Regex exp = new Regex(@"\\U\+([0-9a-fA-F]{4})");
            return exp.Replace(str, match => ((char) Convert.ToUInt16(match.Groups[1].Value, 16)).ToString());
        }

        #region Auxiliary methods

        internal static bool IsEndOfFile(this DxfGroup dxfGroup)
        {
            // Each marker test requires code 0 and an exact, case-sensitive match on the text
            // value.
            return dxfGroup.Code == 0 && (string) dxfGroup.Value == "EOF";
        }

        internal static bool IsStartOfSection(this DxfGroup dxfGroup)
        {
            return dxfGroup.Code == 0 && (string) dxfGroup.Value == "SECTION";
        }

        internal static bool IsEndOfSection(this DxfGroup dxfGroup)
        {
            return dxfGroup.Code == 0 && (string) dxfGroup.Value == "ENDSEC";
        }

        internal static bool IsStartOfBlock(this DxfGroup dxfGroup)
        {
            return dxfGroup.Code == 0 && (string) dxfGroup.Value == "BLOCK";
        }

        internal static bool IsEndOfBlock(this DxfGroup dxfGroup)
        {
            return dxfGroup.Code == 0 && (string) dxfGroup.Value == "ENDBLK";
        }

        internal static bool IsEndOfSequence(this DxfGroup dxfGroup)
        {
            return dxfGroup.Code == 0 && (string) dxfGroup.Value == "SEQEND";
        }

        internal static bool IsStartOfTable(this DxfGroup dxfGroup)
        {
            return dxfGroup.Code == 0 && (string)dxfGroup.Value == "TABLE";
        }
        internal static bool IsEndOfTable(this DxfGroup dxfGroup)
        {
            return dxfGroup.Code == 0 && (string) dxfGroup.Value == "ENDTAB";
        }

        internal static bool IsStartOfAppDefinedGroup(this DxfGroup dxfGroup, out string appGroupName)
        {
            if (dxfGroup.Code == 102)
            {
                // Leading whitespace is dropped before checking for the brace; the name is what
                // follows it with trailing whitespace removed, e.g. "{ACAD_REACTORS" gives
                // ACAD_REACTORS.
                appGroupName = ((string) dxfGroup.Value).TrimStart();
                if (appGroupName.Length > 0 && appGroupName[0] == '{')
                {
                    appGroupName = appGroupName.TrimEnd().Substring(1);
                    return true;
                }
            }
            appGroupName = null;
            return false;
        }

        internal static bool IsEndOfAppDefinedGroup(this DxfGroup dxfGroup)
        {
            // A closing group matches with surrounding whitespace ignored.
            return dxfGroup.Code == 102 && ((string) dxfGroup.Value).Trim() == "}";
        }

        internal static bool IsXData(this DxfGroup dxfGroup)
        {
            // Every group code from 1000 upward counts as extended data.
            return dxfGroup.Code >= 1000;
        }

        internal static DateTime JulianToDateTime(this double julianDate)
        {
            try
            {
                return DateTime.FromOADate(julianDate - OleToJulianOrigin);
            }
            catch (ArgumentException) // this occurs when a text value is used when a date is expected, ej. '*UNDEFINED
            {
                // Out-of-range values fall back to the current local time marked Unspecified, so
                // callers never see the exception.
                return DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Unspecified);
            }
        }

        internal static double ToJulianDate(this DateTime dateTime)
        {
            return dateTime.ToOADate() + OleToJulianOrigin;
        }

        #endregion
    }
}
