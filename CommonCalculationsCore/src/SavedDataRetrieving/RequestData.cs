/*
 * Describes one lookup: which unit and parameter table to search and, for each of three nesting
 * levels, the axis title and the value wanted on it.
 */
using CommonCalculationsCore.SavedDataRepresentation;

namespace CommonCalculationsCore.SavedDataRetrieving
{
    public class RequestData
    {
        public UnitNames UnitName { get; set; }
        public UnitParameterNames UnitParameter { get; set; }

        public ColumnRowNames Level3Title { get; set; }
        public float Level3TitleValue { get; set; }
        public ColumnRowNames Level2Title { get; set; }
        public float Level2TitleValue { get; set; }
        public ColumnRowNames Level1Title { get; set; }
        public float Level1TitleValue { get; set; }
    }
}
