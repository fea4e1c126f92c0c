/*
 * Turns unit-table text into UnitParameterInfo objects. The text is cut at NEW_COLLECTION into
 * collections. Each collection has a header of UNIT_NAME:, PARAMETER: and COMMENT: text, followed
 * by NEW_TABLE blocks. Each block becomes a ParserTableHandler, and its level count picks the 1-,
 * 2- or 3-level parser that builds a UniversalRowColumn tree. Every collection is parsed first and
 * the trees are checked afterwards. Any malformed piece throws, so one bad table stops the whole
 * import.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using CommonCalculationsCore.SavedDataRepresentation;

namespace CommonCalculationsCore.InternalImportData
{
    public class UnitTablesImportCore
    {
        /// <summary>
        /// The whole file is read into memory and the reader is closed before parsing starts;
        /// StreamReader takes the encoding from a byte-order mark, or UTF-8 without one.
        /// </summary>
        public static List<UnitParameterInfo> ParseFile(string inputFilename)
        {
            string rawFileContent;
            using (var sr = new StreamReader(inputFilename))
            {
                rawFileContent = sr.ReadToEnd();
            }

            var returnValue = ParseFileAsString(rawFileContent);

            return returnValue;
        }

        public static List<UnitParameterInfo> ParseFileAsString(string rawFileContent)
        {
            var levelUniversalList = new List<UnitParameterInfo>();

            // Text with no characters at all gives zero pieces, and so an empty list that skips
            // validation.
            var arrayOfTables = SplitByDelimiter(rawFileContent, NewTableSeperator);

             if (arrayOfTables.Length > 0)
             {
                 foreach (var table in arrayOfTables)
                 {
                     var unitInfo = UnitTablesImportCore.ProcessUnitTablesText(table);
                     levelUniversalList.Add(unitInfo);
                 }

                 // Validation runs only once every collection has parsed, so a parse error is
                 // reported before any structure error.
                 ValidateOutput(levelUniversalList);
             }
            return levelUniversalList;
        }

        static void ValidateOutput(List<UnitParameterInfo> resultedObject)
        {
            foreach (var unitParameterInfo in resultedObject)
            {
                ValidateLevelData(unitParameterInfo.UnitParameterValues);
            }
        }

        /// <summary>
        /// Checks that siblings form a regular tree, using the first element as the pattern. Its
        /// depth from LevelNumber decides whether every sibling must be an inner node (non-empty
        /// children, no Value) or a leaf (null children, a Value), and all siblings must share its
        /// Title. Example: a 2-level table with an axis line but no data rows gives nodes with
        /// empty child lists. Their depth is 1, so they go to the leaf branch and throw.
        /// </summary>
        public static void ValidateLevelData(List<UniversalRowColumn> levelList)
        {
            var temp = levelList[0];
            foreach (var universalRowColumn in levelList)
            {
                if (temp.LevelNumber() > 1)
                {
                    if (universalRowColumn.ChildUniversalRowColumns == null || 
                        universalRowColumn.ChildUniversalRowColumns.Count == 0 ||
                        universalRowColumn.Title != temp.Title|| 
                        universalRowColumn.Value != null)
                    {
                        throw new ApplicationException(string.Format("Not valid level fields on {0}", universalRowColumn.Title));
                    }

                    // Each child list is checked against its own first element, so every deeper
                    // level is validated the same way.
                    ValidateLevelData(universalRowColumn.ChildUniversalRowColumns);
                }
                else
                {
                    if (universalRowColumn.ChildUniversalRowColumns != null ||
                        universalRowColumn.Title != temp.Title ||
                        universalRowColumn.Value == null)
                    {
                        throw new ApplicationException(string.Format("Not valid level fields on {0}", universalRowColumn.Title));
                    }
                }
            }
        }


        /// <summary>
        /// Parses one collection: piece 0 of the NEW_TABLE split is the header, and each later
        /// piece is a table whose rows are appended to one shared UnitParameterValues list.
        /// </summary>
        public static UnitParameterInfo ProcessUnitTablesText(string unitRawTableText)
        {
            var rowsLevels = SplitByDelimiter(unitRawTableText, NewLevelSeperator);
            var rowLevelUniversalList = new UnitParameterInfo();

            // The markers are only cut points, so meaning comes from position: unit names,
            // parameter, comment. A comment with no text is dropped by the split, which leaves 2
            // pieces and throws below.
            var tableHeaders = SplitByDelimiter(rowsLevels[0], TableHeaderSeperators);

            if (tableHeaders.Length == 3)
            {
                // Unit names are separated by spaces; each must be a UnitNames member.
                var possibleUnitNamesStrings = SplitByDelimiter(tableHeaders[0], LevelLineSeperator);
                rowLevelUniversalList.PossibleUnitNames = new List<UnitNames>();
                foreach (var unitName in possibleUnitNamesStrings)
                {
                    var unitNames = UnitTablesImportCore.ParseEnum<UnitNames>(unitName);
                    rowLevelUniversalList.PossibleUnitNames.Add(unitNames);
                }

                rowLevelUniversalList.UnitParameterName = UnitTablesImportCore.ParseEnum<UnitParameterNames>(tableHeaders[1]);

                rowLevelUniversalList.Comment = tableHeaders[2];
            }
            else
            {
                throw new ApplicationException("Wrong format of table header");
            }


            rowLevelUniversalList.UnitParameterValues = new List<UniversalRowColumn>();

            // Starts at 1 to skip the header. A collection with no tables gets an empty value
            // list, which fails validation because ValidateLevelData needs a first element.
            for (var i = 1; i < rowsLevels.Length; i++)
            {
                var tableHandler = GetTableHandler(rowsLevels[i]);
                var currentTableList = ProcessTableHandler(tableHandler);
                rowLevelUniversalList.UnitParameterValues.AddRange(currentTableList);
            }

            return rowLevelUniversalList;
        }

        /// <summary>
        /// Распарсить одним методом может не получиться
        /// </summary>
        public static ParserTableHandler GetTableHandler(string levelText)
        {
            // The empty text before the first LEVEL_ marker is dropped, so the piece count gives
            // the level count. Pieces are read by position, not by which marker came before them.
            var handler = new ParserTableHandler();
            var tableLevels = SplitByDelimiter(levelText, LevelSeperators);
            if (tableLevels != null)
            {
                string[] serializeData = null;

                switch (tableLevels.Length)
                {
                    case 3:
                        handler.Level3String = tableLevels[0];
                        handler.Level2Title = tableLevels[1];
                        serializeData = SplitByDelimiter(tableLevels[2], NewLineSeperator);

                        if (serializeData != null)
                        {
                            handler.Level1Title = serializeData[0];
                            handler.Level2AxeValues = serializeData[1];

                            for (var i = 2; i < serializeData.Length; i++)
                            {
                                handler.TableLines.Add(serializeData[i]);
                            }
                        }
                        break;

                    // Same layout as case 3, without the level-3 line.
                    case 2:
                        handler.Level2Title = tableLevels[0];
                        serializeData = SplitByDelimiter(tableLevels[1], NewLineSeperator);

                        if (serializeData != null)
                        {
                            handler.Level1Title = serializeData[0];
                            handler.Level2AxeValues = serializeData[1];

                            for (var i = 2; i < serializeData.Length; i++)
                            {
                                handler.TableLines.Add(serializeData[i]);
                            }
                        }
                        
                        break;

                    // Any other piece count lands here and only piece 0 is read: its first line is
                    // the level-1 title and the rest are data rows; Level2Title stays null, so
                    // GetTableLevelsCount gives 1.
                    default:
                        serializeData = SplitByDelimiter(tableLevels[0], NewLineSeperator);
                        if (serializeData != null)
                        {
                            handler.Level1Title = serializeData[0];
                            for (var i = 1; i < serializeData.Length; i++)
                            {
                                handler.TableLines.Add(serializeData[i]);
                            }
                        }
                        break;

                }
                return handler;
            }
            else
            {
                throw new ApplicationException("Wrong format of levels");
            }
        }

        public static List<UniversalRowColumn> ProcessTableHandler(ParserTableHandler handler)
        {
            List<UniversalRowColumn> returnValue = null;

            // The level count comes from which header fields GetTableHandler filled, not from the
            // data rows.
            switch (handler.GetTableLevelsCount)
            {
                    case 3:
                        returnValue = Parse3LevelTable(handler);
                        break;

                    case 2:
                        returnValue = Parse2LevelTable(handler);
                        break;

                    default:
                        returnValue = Parse1LevelTable(handler);
                        break;
            }
            return returnValue;
        }

        /// <summary>
        /// Each row is "axisValue value": "20 1.05" gives TitleValue 20 and Value 1.05. Extra
        /// tokens are ignored, and child lists stay null to mark leaves.
        /// </summary>
        public static List<UniversalRowColumn> Parse1LevelTable(ParserTableHandler handler)
        {
            var rowsLevelUniversalList = new List<UniversalRowColumn>();

            for (var i = 0; i < handler.TableLines.Count; i++)
            {
                var tableLine = SplitByDelimiter(handler.TableLines[i], LevelLineSeperator);

                var universalRowColumn = new UniversalRowColumn();
                universalRowColumn.Title = ParseEnum<ColumnRowNames>(handler.Level1Title);
                // float.Parse uses the invariant culture, so a decimal point in the source is read
                // the same under any culture.
                universalRowColumn.TitleValue = float.Parse(tableLine[0], CultureInfo.InvariantCulture);
                universalRowColumn.Value = float.Parse(tableLine[1], CultureInfo.InvariantCulture);

                rowsLevelUniversalList.Add(universalRowColumn);
            }

            return rowsLevelUniversalList;
        }

        /// <summary>
        /// Builds one node per level-2 axis value, each with one leaf per data row. Example: axis
        /// "-5 0 5" and row "16 1.0 1.1 1.2" give node -5 with leaf (16, 1.0), node 0 with (16,
        /// 1.1) and node 5 with (16, 1.2).
        /// </summary>
        public static List<UniversalRowColumn> Parse2LevelTable(ParserTableHandler handler)
        {
            var universalRowColumnList = new List<UniversalRowColumn>();
            var level2Axe = SplitByDelimiter(handler.Level2AxeValues, LevelLineSeperator);

            for (var i = 0; i < level2Axe.Length; i++)
            {
                var universalRowColumn = new UniversalRowColumn();
                universalRowColumn.Title = ParseEnum<ColumnRowNames>(handler.Level2Title);
                universalRowColumn.TitleValue = float.Parse(level2Axe[i], CultureInfo.InvariantCulture);
                universalRowColumn.ChildUniversalRowColumns = new List<UniversalRowColumn>();

                for (var j = 0; j < handler.TableLines.Count; j++)
                {
                    var tableLine = SplitByDelimiter(handler.TableLines[j], LevelLineSeperator);

                    var innerUniversalRowColumn = new UniversalRowColumn();
                    innerUniversalRowColumn.Title = ParseEnum<ColumnRowNames>(handler.Level1Title);
                    innerUniversalRowColumn.TitleValue = float.Parse(tableLine[0], CultureInfo.InvariantCulture);
                    // Token 0 of each row is its level-1 axis value, so column i sits at i+1; each
                    // row needs one token more than the axis has values.
                    innerUniversalRowColumn.Value = float.Parse(tableLine[i+1], CultureInfo.InvariantCulture);
                    universalRowColumn.ChildUniversalRowColumns.Add(innerUniversalRowColumn);
                }

                universalRowColumnList.Add(universalRowColumn);
            }

            return universalRowColumnList;
        }

        /// <summary>
        /// Builds the same grid as Parse2LevelTable inside one level-3 node, which takes its title
        /// and value from the level-3 line. The returned list always has one element, so several
        /// NEW_TABLE blocks give several level-3 siblings.
        /// </summary>
        public static List<UniversalRowColumn> Parse3LevelTable(ParserTableHandler handler)
        {
            var universalRowColumnList = new List<UniversalRowColumn>();
            var level3 = SplitByDelimiter(handler.Level3String, LevelLineSeperator);
            var universalRowColumnLevel3 = new UniversalRowColumn();
            universalRowColumnLevel3.Title = ParseEnum<ColumnRowNames>(level3[0]);
            universalRowColumnLevel3.TitleValue = float.Parse(level3[1], CultureInfo.InvariantCulture);
            universalRowColumnLevel3.ChildUniversalRowColumns = new List<UniversalRowColumn>();
            
            var level2Axe = SplitByDelimiter(handler.Level2AxeValues, LevelLineSeperator);

            for (var i = 0; i < level2Axe.Length; i++)
            {
                var universalRowColumnLevel2 = new UniversalRowColumn();
                universalRowColumnLevel2.Title = ParseEnum<ColumnRowNames>(handler.Level2Title);
                universalRowColumnLevel2.TitleValue = float.Parse(level2Axe[i], CultureInfo.InvariantCulture);
                universalRowColumnLevel2.ChildUniversalRowColumns = new List<UniversalRowColumn>();

                for (var j = 0; j < handler.TableLines.Count; j++)
                {
                    var tableLine = SplitByDelimiter(handler.TableLines[j], LevelLineSeperator);

                    var innerUniversalRowColumn = new UniversalRowColumn();
                    innerUniversalRowColumn.Title = ParseEnum<ColumnRowNames>(handler.Level1Title);
                    innerUniversalRowColumn.TitleValue = float.Parse(tableLine[0], CultureInfo.InvariantCulture);
                    innerUniversalRowColumn.Value = float.Parse(tableLine[i + 1], CultureInfo.InvariantCulture);
                    universalRowColumnLevel2.ChildUniversalRowColumns.Add(innerUniversalRowColumn);
                }

                universalRowColumnLevel3.ChildUniversalRowColumns.Add(universalRowColumnLevel2);
            }

            universalRowColumnList.Add(universalRowColumnLevel3);
            return universalRowColumnList;
        }

        /// <summary>
        /// Замена Enum.TryParse
        /// </summary>
        public static T ParseEnum<T>(string textToEnum)
        {
            // Enum.Parse is case-sensitive here and throws ArgumentException for a name that T
            // does not define, so one misspelt token aborts the import.
            var returnValue = (T)Enum.Parse(typeof(T), textToEnum);
            return returnValue;
        }

        /// <summary>
        /// Для более корректной обработки символов
        /// </summary>
        public static string[] SplitByDelimiter(string inputText, string[] stringSeparators)
        {
            // Empty pieces are dropped before trimming, so repeated separators are absorbed ("a
            // b" split on " " gives "a", "b"). A piece made only of whitespace survives as an
            // empty string.
            string[] returnValue = null;
            returnValue = inputText.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries);
            for (var i = 0; i < returnValue.Length; i++)
            {
                returnValue[i] = returnValue[i].Trim();
            }
            return returnValue;
        }

        public static string[] NewTableSeperator = new[] { "NEW_COLLECTION" };
        public static string[] NewLevelSeperator = new[] { "NEW_TABLE" };
        public static string[] TableHeaderSeperators = new[] { "UNIT_NAME:", "PARAMETER:", "COMMENT:" };
        public static string[] LevelSeperators = new[] { "LEVEL_3:", "LEVEL_2:", "LEVEL_1:" };
        /// <summary>
        /// Only a single space separates tokens in header, axis and data lines; a tab-separated row
        /// is read as one token.
        /// </summary>
        public static string[] LevelLineSeperator = new[] { " " };
        /// <summary>
        /// Both "\r\n" and "\n" line endings are accepted as line breaks.
        /// </summary>
        public static string[] NewLineSeperator = new[] { "\r\n", "\n" };
    }
}
