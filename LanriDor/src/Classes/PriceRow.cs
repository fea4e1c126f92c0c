using System;
using System.Xml.Serialization;

namespace LanriDor.Classes
{
    // Registention price list into program part.
    // It using for manufacturing of report
    public class PriceRow
    {
        public String modelName = string.Empty;
        public String price = string.Empty;
    }
}
