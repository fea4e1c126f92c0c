using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace LanriDor
{
    public class TListViewSorter
    {
        #region Fields

        // Specifies the column to be sorted
        private int col;
        // Specifies the order in which to sort (i.e. 'Ascending').
        private System.Windows.Forms.SortOrder order;
        public enum FieldType
        {
            Numeric,
            Alpha,
            Date
        };
        private FieldType fieldType;
        // Colourize stripes when sorting?
        private bool colourize;

        #endregion

        #region Constructors

        public TListViewSorter()
        {
            col = 0;
            order = System.Windows.Forms.SortOrder.Ascending;
            fieldType = FieldType.Alpha;
            colourize = true;
        }

        public TListViewSorter(int column, System.Windows.Forms.SortOrder order, FieldType type, bool colourize)
        {
            col = column;
            this.order = order;
            this.fieldType = type;
            this.colourize = colourize;
        }

        #endregion

        #region Utility Methods

        // Comparing (numeric, date or alpha)
        private int Compare(object x, object y)
        {
            int compareResult = -1;
            string xText, yText;

            xText = ((ListViewItem)x).SubItems[col].Text;
            yText = ((ListViewItem)y).SubItems[col].Text;

            // Numeric mode throws if a cell's text does not parse as a number, and Date mode if it
            // does not parse as a date.
            if (fieldType == FieldType.Numeric) 
            {
                compareResult = Convert.ToDouble(xText).CompareTo(Convert.ToDouble(yText));
            }
            else if (fieldType == FieldType.Date)
            {
                compareResult = Convert.ToDateTime(xText).CompareTo(Convert.ToDateTime(yText));
            }
            else
            {
                compareResult = (new CaseInsensitiveComparer()).Compare(xText, yText);
            }

            // Calculate correct return value
            // based on object comparison.
            if (order == SortOrder.Descending)
            {
                // Set one of the objects to be a 
                // larger value than the other to compute
                // descending order.
                compareResult = compareResult * -1;
            }

            return compareResult;
        }

        /// <summary>
        /// A bubble sort done by moving ListViewItems inside the control. The last position is
        /// settled after each pass, so limit shrinks. Remove then Insert moves the next item up one
        /// place.
        /// </summary>
        public void sort(ListView lv)
        {
            if (lv.Items.Count > 1)
            {
                ListViewItem currentItem, nextItem, tempItem;

                int changes = 1;
                int limit = lv.Items.Count - 1;

                while (changes > 0)
                {
                    changes = 0;
                    for (int iCurrent = 0; iCurrent < limit; iCurrent++)
                    {
                        currentItem = lv.Items[iCurrent];
                        nextItem = lv.Items[iCurrent + 1];

                        if (Compare(currentItem, nextItem) > 0)
                        {
                            tempItem = nextItem;
                            lv.Items.Remove(nextItem);
                            lv.Items.Insert(iCurrent, tempItem);
                            changes++;
                        }
                    }
                    limit--;
                }

                // Colourize
                if (colourize == true)
                {
                    colourizeListView(lv);
                }
            }
        }

        private void colourizeListView(ListView lv)
        {
            foreach (ListViewItem lvi in lv.Items)
            {
                // Stripes follow each item's position after sorting, which is why this runs after
                // the sort.
                if (lvi.Index % 2 == 0)
                {
                    lvi.BackColor = Color.FromArgb(213, 239, 252);
                }
                else
                {
                    lvi.BackColor = Color.White;
                }
            }
        }

        #endregion
    }
}
