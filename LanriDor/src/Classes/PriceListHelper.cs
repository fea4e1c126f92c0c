/*
 * Stores and reads a single price list as an XML file, "Price List.XML", in a "Saved data" folder
 * under the internal files directory. Save and Load are static; each creates the folder if needed
 * and logs and swallows any exception. Because of this, callers see a failed save as silence and a
 * failed load as null. SearhPriceUnit reloads the file on every call and returns the undiscounted
 * price of the matching model, or 0.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace LanriDor.Classes
{
    // Registention price list into program part.
    // It using for manufacturing of report
    public class PriceListHelper
    {
        private static String SavedDataFolderName = Path.Combine(CompanyRelatedConstants.InternalFilesDirectory, "Saved data");
        private static String SavedDataFileName = "Price List.XML";

        public static void Save( SavedPriceList savedFields )
        {
            try
            {
                String savedDataFolderName = SavedDataFolderName;
                if (!Directory.Exists(savedDataFolderName))
                {
                    Directory.CreateDirectory(savedDataFolderName);
                }
                // FileMode.Create replaces any existing file, so each save overwrites the whole
                // list.
                using (var stream = new FileStream(Path.Combine(savedDataFolderName, SavedDataFileName), FileMode.Create, FileAccess.Write))
                {
                    // A null encoding makes XmlTextWriter write UTF-8.
                    using (var writer = new XmlTextWriter(stream, null))
                    {
                        var serializer = new XmlSerializer( typeof( SavedPriceList ) );
                        serializer.Serialize( writer, savedFields );
                    }
                    // Redundant with the enclosing using blocks, which dispose the stream anyway.
                    stream.Close();
                }
            }
            catch (Exception ex)
            {
                Logger.Log( ex );
            }
        }

        /// <summary>
        /// Returns null when the file does not exist, when deserialization throws, or when the
        /// result is not a SavedPriceList. Callers must check for null.
        /// </summary>
        public static SavedPriceList Load()
        {
            SavedPriceList savedFields = null;
            try
            {
                String savedDataFolderName = SavedDataFolderName;
                if (!Directory.Exists(savedDataFolderName))
                {
                    // Creates the folder even on a read, so a first Load leaves an empty "Saved
                    // data" folder behind.
                    Directory.CreateDirectory(savedDataFolderName);
                }
                var fileName = Path.Combine(savedDataFolderName, SavedDataFileName);
                if (File.Exists(fileName))
                {
                    using (var stream = new FileStream(fileName, FileMode.Open))
                    {
                        savedFields = (new XmlSerializer(typeof(SavedPriceList))).Deserialize(stream) as SavedPriceList;
                        stream.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log( ex );
            }
            return savedFields;
        }

        /// <summary>
        /// Instance method that reads the file from disk on every call. It applies no discount,
        /// unlike SavedPriceList.GetPriceForUnit. A null or empty unitName, a missing file or no
        /// matching row all give 0.
        /// </summary>
        public Double SearhPriceUnit(String unitName)
        {
           
            Double searchPriceValue = 0.0;
            if (!String.IsNullOrEmpty(unitName))
            {
                SavedPriceList priceList = Load();
                if (priceList == null)
                {
                    return searchPriceValue;
                }
                //  foreach item ex PriceRow from PriseRowsList with method Load
                foreach (PriceRow tempRow in priceList.PriseRowsList)
                {
                    string tempModelNameToCompare = tempRow.modelName;

                    //Comparing getting model name with Price list modelName
                    if (String.Compare(tempModelNameToCompare, unitName, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        String getStringMoneyCost = tempRow.price;
                        //Converting string cost to Double, 0 when empty or unreadable
                        Double getIntCost;
                        // Parsed with the current culture; on failure getIntCost is 0. For
                        // example, "12.5" gives 12.5 where the decimal separator is a dot.
                        Double.TryParse(getStringMoneyCost, out getIntCost);
                        searchPriceValue = getIntCost;
                    }
                }
            }

            return searchPriceValue;
        }

    }
}
