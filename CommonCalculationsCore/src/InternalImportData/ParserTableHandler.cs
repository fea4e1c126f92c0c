/*
 * Holds the pieces of one table block as GetTableHandler splits them: the optional level-3 line,
 * the level-2 title and axis line, the level-1 title and the data rows. Which of them are set
 * decides how many nesting levels the table has.
 */
using System.Collections.Generic;

namespace CommonCalculationsCore.InternalImportData
{
    public class ParserTableHandler
    {
        public string Level3String { get; set; }
        public string Level2Title { get; set; }
        public string Level2AxeValues { get; set; }
        public string Level1Title { get; set; }

        public int GetTableLevelsCount
        {
            get
            {
                if (Level3String != null && Level2Title != null && Level1Title != null)
                {
                    return 3;
                }
                if (Level2Title != null && Level1Title != null )
                {
                    return 2;
                }
                return 1;
            }
        }

        public List<string> TableLines = new List<string>();
    }
}
