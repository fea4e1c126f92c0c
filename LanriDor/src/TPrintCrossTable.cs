/*
 * Holds the data for a printed table: column definitions, bands that group columns, and data rows
 * parsed from pipe-delimited strings with parent links. A separate small class pairs a system with
 * a page number.
 */
using System.Collections;
using System.Drawing.Printing;

namespace LanriDor
{
    public class TPrintSystemPageNumber
    {
        public TSystem system;
        /// <summary>
        /// -1 is the default, meaning no page number has been set yet.
        /// </summary>
        public int pageNo = -1;

        public TPrintSystemPageNumber()
        {

        }
    }

    public class TPrintTableColumn
    {
        public string columnName;
        public string fieldName;
        public float width;
        public float absoluteWidth;
        public string alignment;
        public string Valignment;
        public string columnTitleAlignment;
        public string columnTitleVAlignment;
        /// <summary>
        /// Set by TPrintTableBand.addColumn; the alignment fields stay null unless set elsewhere.
        /// </summary>
        public int level;                
    }
    // end Class TPrintTableColumn


    public class TPrintTableDataRow
    {
        public int ID;
        /// <summary>
        /// Links this row to another row's ID, so rows can form a hierarchy.
        /// </summary>
        public int IDofParent;
        public ArrayList dataValues = new System.Collections.ArrayList();

        /// <summary>
        /// Splits dataList on "|" one character at a time, with no escaping. For "a||b|" the values
        /// are "a", "", "b"; a trailing empty piece is dropped, and an empty string gives no
        /// values.
        /// </summary>
        public TPrintTableDataRow(string dataList, int ID_thisItem, int ID_of_parent_item)
        {
            this.ID = ID_thisItem;
            this.IDofParent = ID_of_parent_item;
            string text = "";
            for (int i = 0; i < dataList.Length; i++)
            {
                string c = dataList.Substring(i, 1);
                if (c == "|")
                {
                    this.dataValues.Add(text);
                    text = "";
                }
                else
                {
                    text += c;
                }
            }
            if (text != "")
            {
                this.dataValues.Add(text);
            }
        }
    }
    // end class TTableDataRow

    
    public class TPrintTableBand
    {
        public string bandName;
        public string bandTitleAlignment;
        public string bandTitleVAlignment;
        public float absoluteWidth;
        public bool overwriteColumnTitle;

        /// <summary>
        /// Creates the column, adds it to this band's columns list and returns it so the caller can
        /// set the remaining fields.
        /// </summary>
        public TPrintTableColumn addColumn(string columnName, string fieldName, int level, float width)
        {
            TPrintTableColumn tPrintTableColumn = new TPrintTableColumn();
            tPrintTableColumn.columnName = columnName;
            tPrintTableColumn.width = width;
            tPrintTableColumn.fieldName = fieldName;
            tPrintTableColumn.level = level;
            this.columns.Add(tPrintTableColumn);
            return tPrintTableColumn;
        }


        /// <summary>
        /// Initialized at declaration, so addColumn works on a new band without any other setup.
        /// </summary>
        public ArrayList columns = new System.Collections.ArrayList();
    }
}
