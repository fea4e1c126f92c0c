/*
 * Finds the next free name for a list of items. It splits the most recent name into a text prefix
 * and a trailing number, then counts up from that number until a candidate matches no existing
 * name. The DataRow overload feeds the column values of live rows into the string overload.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace LanriDor.Classes
{
    public static class NameGenerator
    {
        public static string GenerateUniqueName(DataRowCollection dataRows, string columnName, string startName)
        {            
            var correctedRows = GetCorrectedRows(dataRows).ToArray();
            // With no live rows the start name seeds the sequence; otherwise the value in the last
            // live row does.
            string lastAddedUnit = correctedRows.Length != 0 ? correctedRows[correctedRows.Length - 1][columnName].ToString() : startName;
            return GenerateUniqueName(correctedRows.Select(row => row[columnName].ToString()).ToArray(), lastAddedUnit.Trim());
        }

        public static string GenerateUniqueName(ICollection<string> existedNames, string lastAddedName)
        {
            string name;

            int number = 1;
            string unitName = string.Empty;
            if (!string.IsNullOrEmpty(lastAddedName))
            {
                int firstDigitIndex = GetFirstDigitIndex(lastAddedName);
                // A name with no trailing digits gets a space appended, so "Desk" gives the first
                // candidate "Desk 1".
                if (firstDigitIndex == lastAddedName.Length)
                {
                    unitName = lastAddedName + " ";
                    number = 1;
                }
                else
                {   
                    // Leading zeros move into the prefix, keeping at least one digit: "A007" gives
                    // prefix "A00" and count 7.
                    while (lastAddedName[firstDigitIndex].Equals('0') && firstDigitIndex < lastAddedName.Length - 1)
                    {
                        ++firstDigitIndex;
                    }

                    string countString;
                    if (firstDigitIndex != -1)
                    {
                        countString = lastAddedName.Substring(firstDigitIndex, lastAddedName.Length - firstDigitIndex);
                        unitName = lastAddedName.Substring(0, firstDigitIndex);
                    }
                    else
                    {
                        countString = lastAddedName;
                        unitName = string.Empty;
                    }

                    // A digit run too long for int falls back to "<whole name> 1".
                    if (!int.TryParse(countString, out number))
                    {
                        unitName = lastAddedName + " ";
                        number = 1;
                    }
                }
            }
            // Counting starts at the parsed number itself, so if "Room 12" exists the result is
            // "Room 13". The comparison is exact and case-sensitive.
            do
            {
                name = !string.IsNullOrEmpty(unitName)
                                           ? unitName + number
                                           : number.ToString(CultureInfo.CurrentCulture);
                number++;
            } while (existedNames.Any(existName => string.Equals(existName, name)));
            return name;
        }

        /// <summary>
        /// Returns where the trailing digit run starts: Length when the name ends in a non-digit, 0
        /// when it is all digits.
        /// </summary>
        private static int GetFirstDigitIndex(string unitName)
        {
            var index = 0;
            for (int j = unitName.Length - 1; j >= 0; j--)
            {
                if (!char.IsDigit(unitName[j]))
                {
                    index = j + 1;
                    break;
                }
            }
            return index;
        }

        /// <summary>
        /// Deleted and detached rows are skipped, so their values neither seed nor block a name.
        /// </summary>
        private static IEnumerable<DataRow> GetCorrectedRows(IEnumerable dataRows)
        {
            return from DataRow row in dataRows
                   where row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached
                   select row;
        }
    }
}
