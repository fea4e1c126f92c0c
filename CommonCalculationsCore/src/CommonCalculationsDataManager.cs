/*
 * Reads one value out of nested lookup tables by repeated two-point linear interpolation. A caller
 * builds a RequestData with CreateRequestData, giving up to three titled axis values, and passes
 * it with the stored table list to GetRequestDataFromStorage. That method picks a matching table
 * entry. ProcessCalculationsForLevel then sorts each level, brackets that level's requested value,
 * recurses into child levels down to level 1 and interpolates back upward. A failure to match or
 * to find a usable bracket ends in an ApplicationException.
 */
using System;
using System.Collections.Generic;
using CommonCalculationsCore.SavedDataRetrieving;
using System.Xml.Serialization;
using CommonCalculationsCore.SavedDataRepresentation;

namespace CommonCalculationsCore
{
    public class CommonCalculationsDataManager
    {
        /// <summary>
        /// Scans the storage in order, and the break means later entries are never examined once
        /// one matches.
        /// </summary>
        public static float GetRequestDataFromStorage(List<UnitParameterInfo> commonUnitsDataStorage,
            RequestData requestData)
        {
            float returnedValue = 0f;
            bool isMatchFound = false;
            
            foreach (UnitParameterInfo unitInfo in commonUnitsDataStorage)
            {
                bool isUnitNameInList = IsUnitNameInList(unitInfo.PossibleUnitNames, requestData.UnitName);
                // An entry with a null or empty value list is passed over rather than failing, so
                // a later entry with the same unit and parameter can still serve the request.
                if (isUnitNameInList && unitInfo.UnitParameterName == requestData.UnitParameter 
                    && unitInfo.UnitParameterValues != null && unitInfo.UnitParameterValues.Count > 0)
                {
                    returnedValue = ProcessCalculationsForLevel(unitInfo.UnitParameterValues, requestData);

                    isMatchFound = true;
                    break;
                }   
            }

            // The flag, not returnedValue, separates a miss from a genuine result of 0.
            if (!isMatchFound)
            {
                throw new ApplicationException(string.Format("Not found any match of UnitName {0} or UnitParameterName {1}", 
                    requestData.UnitName, requestData.UnitParameter)); 
            }

            return returnedValue;
        }

        /// <summary>
        /// Linear membership test; a null list makes the foreach throw a NullReferenceException.
        /// </summary>
        private static bool IsUnitNameInList(List<UnitNames> unitNameList, UnitNames requestedUnitName)
        {
            bool returnedValue = false;

            foreach (UnitNames unitName in unitNameList)
            {
                if (unitName == requestedUnitName)
                {
                    returnedValue = true;
                    break;
                }
            }

            return returnedValue;
        }

        /// <summary>
        /// Select necessary objects taking into account lower and level than titles stored for interpolation for lower level.
        /// Calculates approximate values for higher level from lower one.
        /// The method may go recursivelly..
        /// </summary>
        private static float ProcessCalculationsForLevel(List<UniversalRowColumn> levelObjects, RequestData requestData)
        {
            // Sort reorders the caller's stored list in place using the element type's own
            // comparison, and the bracket search below walks the list in that order.
            levelObjects.Sort();
            List<UniversalRowColumn> necessaryObjects = FindNecessaryObjectsForLevel(levelObjects, requestData);

            List<ValuePairs> neccessaryPairs = new List<ValuePairs>();
            // The same value is looked up again inside FindNecessaryObjectsForLevel; both lookups
            // read levelObjects[0].Title, so they agree.
            float neccessaryTitleValue = SelectTitleValueForCorrespondingLevel(levelObjects, requestData);

            //Build value pairs for interpolation taking into account last level or another.!!!
            foreach (UniversalRowColumn levelObject in necessaryObjects)
            {
                ValuePairs valuePairs = new ValuePairs();
                valuePairs.X = levelObject.TitleValue;

                // Above level 1 a node's Y is not stored but is itself interpolated from its
                // children. With levels numbered 3, 2, 1, a request runs four interpolations over
                // level-1 lists, two over level-2 lists and one at the top.
                if (levelObject.LevelNumber() > 1)
                {
                    //Go recursively
                    valuePairs.Y = ProcessCalculationsForLevel(levelObject.
                        ChildUniversalRowColumns, requestData);
                }
                else
                {
                    //Has to be present on the last level
                    if (levelObject.Value != null)
                    {
                        // A level-1 node must carry a Value; a null one stops the whole request
                        // instead of being skipped.
                        valuePairs.Y = (float)levelObject.Value;
                    }
                    else
                    {
                        throw new ApplicationException("Level1 value cannot be null");
                    }
                }

                neccessaryPairs.Add(valuePairs);

            }

            float returnedValue = CalculateApproximateValue(neccessaryTitleValue, neccessaryPairs);

            return returnedValue;
               
           
        }

        /// <summary>
        /// Fits the straight line through the two points and evaluates it at x0, which may lie
        /// outside the points' range. Example: points (25, 10) and (30, 20) with x0 = 27 give slope
        /// 2 and 2 * 2 + 10 = 14; x0 = 35 gives 30.
        /// </summary>
        private static float CalculateApproximateValue(float x0, List<ValuePairs> valuePairses)
        {
            if (valuePairses == null || valuePairses.Count != 2)
            {
                throw new ApplicationException("valuePairses should containt two pairs");
            }

            float x1 = valuePairses[0].X;
            float x2 = valuePairses[1].X;

            float y1 = valuePairses[0].Y;
            float y2 = valuePairses[1].Y;

            // Float division does not throw when x1 equals x2; the result becomes infinite or NaN
            // instead.
            float returnedValue = ((y2 - y1) / (x2 - x1)) * (x0 - x1) + y1;

            return returnedValue;
        }
        
        /// <summary>
        /// Returns the two adjacent elements that bracket the requested value, or the two end
        /// elements when the value lies outside the range. With titles 20, 25, 30, a request of 27
        /// gives 25 and 30, 15 gives 20 and 25, and 35 gives 25 and 30.
        /// </summary>
        private static List<UniversalRowColumn> FindNecessaryObjectsForLevel(List<UniversalRowColumn> levelList,  RequestData dataField)
        {
            List<UniversalRowColumn> returnedList = new List<UniversalRowColumn>();
            float neccessarySearchTitleValue = SelectTitleValueForCorrespondingLevel(levelList, dataField);
           
            // A line needs two points, so a single-node level cannot be interpolated.
            if (levelList.Count < 2)
            {
                throw new ApplicationException(string.Format("Wrong number of nodes on level to calculate approximate values for upper level, level name: {0}, level:{1} ",
                    levelList[0].Title, levelList[0].LevelNumber()));
            }

            // The first element whose title is at or above the target decides the pair. An exact
            // match at i > 0 still pairs it with i - 1, and the line then returns that element's
            // own value.
            for (int i = 0; i < levelList.Count; i++)
            {
                float currentSearchedTitleValue = levelList[i].TitleValue;

                if (currentSearchedTitleValue >= neccessarySearchTitleValue && i > 0 && i <= (levelList.Count - 1))
                {
                    returnedList.Add(levelList[i - 1]);
                    returnedList.Add(levelList[i]);
                    break;
                }

                if (currentSearchedTitleValue >= neccessarySearchTitleValue && i == 0)
                {
                    returnedList.Add(levelList[i]);
                    returnedList.Add(levelList[i + 1]);
                    break;
                }

                // Reached only when no element was at or above the target, so the last two
                // elements are used to extrapolate. If the target is NaN no comparison holds, the
                // list comes back empty and CalculateApproximateValue throws.
                if (currentSearchedTitleValue < neccessarySearchTitleValue && i == (levelList.Count - 1))
                {
                    returnedList.Add(levelList[i - 1]);
                    returnedList.Add(levelList[i]);
                    break;
                }

            }
            
            return returnedList;
            
        }

        /// <summary>
        /// Maps a level to the request's value by the title of the level's first element, so every
        /// element on one level is treated as having that title. Titles are tried as Level3, then
        /// Level2, then Level1, so when the request repeats a title the higher level's value wins.
        /// </summary>
        private static float SelectTitleValueForCorrespondingLevel(List<UniversalRowColumn> levelList,  RequestData requestData)
        {
            float neccessarySearchTitleValue;

            ColumnRowNames searchedTitle = levelList[0].Title;

            // Requests from the shorter overloads carry Undefined in their unused titles, so a
            // level titled Undefined matches Level3 here and reads 0.
            if (searchedTitle == requestData.Level3Title)
            {
                neccessarySearchTitleValue = requestData.Level3TitleValue;
            }
            else if (searchedTitle == requestData.Level2Title)
            {
                neccessarySearchTitleValue = requestData.Level2TitleValue;
            }
            else if (searchedTitle == requestData.Level1Title)
            {
                neccessarySearchTitleValue = requestData.Level1TitleValue;
            }
            else
            {
                throw new ApplicationException(string.Format("Title value: {0} doesn't match any level in request data", searchedTitle)); 
            }

            return neccessarySearchTitleValue;

        }

        /// <summary>
        /// setup request data (3 levels)
        /// </summary>
        public static RequestData CreateRequestData(UnitNames unitName, UnitParameterNames unitParameterName, 
            ColumnRowNames level3Title, float level3TitleValue,
            ColumnRowNames level2Title, float level2TitleValue,
            ColumnRowNames level1Title, float level1TitleValue)
        {
            RequestData requestData = new RequestData();
            requestData.UnitName = unitName;
            requestData.UnitParameter = unitParameterName;
            requestData.Level3Title = level3Title;
            requestData.Level3TitleValue = level3TitleValue;
            requestData.Level2Title = level2Title;
            requestData.Level2TitleValue = level2TitleValue;
            requestData.Level1Title = level1Title;
            requestData.Level1TitleValue = level1TitleValue;

            return requestData;
        }

        /// <summary>
        /// setup request data (2 levels)
        /// </summary>
        public static RequestData CreateRequestData(UnitNames unitName, UnitParameterNames unitParameterName,
            ColumnRowNames level2Title, float level2TitleValue,
            ColumnRowNames level1Title, float level1TitleValue)
        {
            // The unused third level is filled with Undefined and 0 so that the full overload
            // remains the only place that builds a RequestData.
            return CreateRequestData(unitName, unitParameterName, ColumnRowNames.Undefined, 0f,
            level2Title, level2TitleValue, level1Title, level1TitleValue);
          
        }

        /// <summary>
        /// setup request data (1 level)
        /// </summary>
        public static RequestData CreateRequestData(UnitNames unitName, UnitParameterNames unitParameterName,
            ColumnRowNames level1Title, float level1TitleValue)
        {
            // Both upper levels get Undefined and 0, leaving level 1 as the only level with a real
            // title and value.
            return CreateRequestData(unitName, unitParameterName, ColumnRowNames.Undefined, 0f,
            ColumnRowNames.Undefined, 0f, level1Title, level1TitleValue);
        }
    }
}
