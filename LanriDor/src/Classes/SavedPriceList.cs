/*
 * Serialisable price list: a discount percentage plus rows of model name and price text. Lookups
 * compare a unit name with each row's model name, ignoring case, and return the first match's
 * price after discount, or 0 when nothing matches. The pipe and non-standard variants first
 * normalise both names with ordered regex replacements so spacing, quotes or "mm" do not prevent a
 * match.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace LanriDor.Classes
{
    // Class using for manufacturing of report
    // It registration price list into program part
    public class SavedPriceList
    {
        // Set discount procent, bigger zero
        public float discount { get; set; }
        // It variable contain list price (with class PriceRow)
        public List<PriceRow> PriseRowsList = new List<PriceRow>();

        // It function return price for unit with discount
        public float GetPriceForUnit(String unitName)
        {
            // Stays 0 for a null or empty name or when no row matches, so "free" and "not found"
            // look the same.
            float price = 0.0f;

            if (!string.IsNullOrEmpty(unitName))
            {
                foreach (PriceRow row in PriseRowsList)
                {
                    if (unitName.Equals(row.modelName, StringComparison.InvariantCultureIgnoreCase))
                    {
                        price = GetValueWithDiscount(row.price);
                        break;
                    }
                }
            }

            return price;
        }

        public float GetPriceForPipeUnit(String unitName)
        {
            // changeWhat is any symbols that need to replace in unitName and row.modelName
            var changeWhat = new string[] { "\"", "'", "mm", "x", "\\s+" };
            var changeTo = new string[] { "", "", "", " ", " " };
            return GetPriceWithoutUnnecessarySymbols( unitName, changeWhat, changeTo );
        }

        public float GetPriceForNonStandartUnit(string unitName)
        {
            var changeWhat = new string[] { "\\s+" };
            var changeTo = new string[] { " " };
            return GetPriceWithoutUnnecessarySymbols( unitName, changeWhat, changeTo );
        }

        private float GetPriceWithoutUnnecessarySymbols(string unitName, string[] changeWhat, string[] changeTo)
        {
            float price = 0.0f;

            if (!string.IsNullOrEmpty(unitName))
            {
                // The name is prepared once. Each row's model name goes through the same
                // replacements so both sides are compared in the same normalised form.
                string sourceUnitChanged = PrepareUnitName( unitName, changeWhat, changeTo );
                foreach (PriceRow row in PriseRowsList)
                {
                    string modelNameChanged = PrepareUnitName( row.modelName, changeWhat, changeTo );
                    if (sourceUnitChanged.Equals(modelNameChanged, StringComparison.InvariantCultureIgnoreCase))
                    {
                        price = GetValueWithDiscount(row.price);
                        break;
                    }
                }
            }

            return price;
        }

        private string PrepareUnitName( string unitName, string[] changeWhat, string[] changeTo )
        {
            // Trimming happens before the replacements, so spaces they create at the ends stay.
            // This is harmless here because both sides get identical treatment.
            unitName = unitName.Trim();
            for (int i = 0; i < changeWhat.Length; i++)
            {
                // Patterns and replacements are paired by index; a pattern without a matching
                // replacement is skipped.
                if (i < changeTo.Length)
                {
                    unitName = Regex.Replace(unitName, changeWhat[i], changeTo[i], RegexOptions.IgnoreCase);
                }
            }
            return unitName;
        }

        // This function does getting fullprice for unit with discount
        public float GetValueWithDiscount(String modelPrice)
        {
            float unitPrice;
            // Parsed with the current culture; on failure unitPrice is 0, so the result is 0 as
            // well.
            float.TryParse( modelPrice, out unitPrice );

            // Substraction model price and discount value
            return unitPrice - unitPrice * discount / 100f;
        }
    }
}
