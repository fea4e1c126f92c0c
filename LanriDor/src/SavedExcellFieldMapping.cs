/*
 * Holds one pairing of an application field name with a spreadsheet field name.
 */
using LanriDor;

namespace LanriDor
{
    public class SavedExcellFieldMapping
    {
        public string ApplicationField { get; set; }
        public string ExcellField { get; set; }
    }
}
