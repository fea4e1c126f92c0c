/*
 * Lays out and draws a banded table with three row levels onto a DevExpress printing graph.
 * Callers add bands and their columns, then add level-1 rows, level-2 rows tied to a level-1
 * parent ID, and level-3 rows tied to a level-2 parent ID. Each row holds "fieldName=value"
 * strings. Print scales the column widths to the given width, draws the header, and splits any
 * level-1 row whose children would run past a page. It then prints rows recursively, children
 * before the parent's own cells, so the parent can take the children's total height. Each cell
 * finds its column and level from the key before its first "=", and page breaks fall only between
 * level-1 rows.
 */
using System;
using DevExpress.XtraPrinting;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace LanriDor
{
    public class TPrintTable
    {
        // array of TPrintTableBand
        public System.Collections.ArrayList bands = new ArrayList();

        // data that makes up table itself
        public System.Collections.ArrayList dataRowsLEVEL1 = new ArrayList();
        /// <summary>
        /// Level-2 rows: each IDofParent holds the ID of a row in dataRowsLEVEL1, and split may
        /// repoint it to a continuation row.
        /// </summary>
        public System.Collections.ArrayList dataRowsLEVEL2 = new ArrayList();
        /// <summary>
        /// Level-3 rows: IDofParent holds the ID of a row in dataRowsLEVEL2, and these rows are
        /// measured and printed only beneath that parent.
        /// </summary>
        public System.Collections.ArrayList dataRowsLEVEL3 = new ArrayList();

        /// <summary>
        /// When false, printHeader draws only the column-title row, and bands that overwrite their
        /// column titles get no text in the header at all.
        /// </summary>
        public bool showBandHeader;

        // text properties
        public float cellPadding;

        /// <summary>
        /// Splits text on "\n" into lines. Consecutive newlines give empty entries, but a trailing
        /// empty segment is dropped: "A\n\nB" gives "A", "", "B", while "A\n" gives just "A". An
        /// empty string gives an empty list.
        /// </summary>
        private ArrayList extractStrings(string s)
        {
            ArrayList ret = new ArrayList();

            if (s.Length > 0)
            {
                string bit = "";

                for (int i = 0; i < s.Length; i++)
                {
                    string c = s.Substring(i, 1);

                    if (c == "\n")
                    {
                        ret.Add(bit);
                        bit = "";
                    }
                    else
                    {
                        bit = bit + c;
                    }
                }

                if (bit != "")
                {
                    ret.Add(bit);
                }
            }

            return ret;
        }

        /// <summary>
        /// Each header row height starts at one "X" line plus padding on both sides and grows to
        /// the tallest band name or column name, measured with the same padding. Every band is
        /// measured whatever showBandHeader or overwriteColumnTitle say, so breakupLevel1 reserves
        /// room for both header rows.
        /// </summary>
        private void getHeaderMaxBandHeight(CreateAreaEventArgs e, out float maxBandTextHeight, out float maxColumnTitleTextHeight)
        {
            maxBandTextHeight = e.Graph.MeasureString("X").Height + cellPadding * 2;
            maxColumnTitleTextHeight = e.Graph.MeasureString("X").Height + cellPadding * 2;

            for (int i = 0; i < bands.Count; i++)
            {
                TPrintTableBand band = ((TPrintTableBand)(bands[i]));

                float bandHeight = e.Graph.MeasureString(band.bandName).Height + cellPadding * 2;

                if (bandHeight > maxBandTextHeight)
                {
                    maxBandTextHeight = bandHeight;
                }

                for (int j = 0; j < band.columns.Count; j++)
                {
                    TPrintTableColumn column = (TPrintTableColumn)(band.columns[j]);

                    bandHeight = e.Graph.MeasureString(column.columnName).Height + cellPadding * 2;

                    if (bandHeight > maxColumnTitleTextHeight)
                    {
                        maxColumnTitleTextHeight = bandHeight;
                    }
                }
            }
        }

        // returns Y coordinate AFTER the header
        private float printHeader(float x, float y, float width, CreateAreaEventArgs e)
        {
            float curY = y;
            float maxBandTextHeight, maxColumnTitleTextHeight;

            getHeaderMaxBandHeight(e, out maxBandTextHeight, out maxColumnTitleTextHeight);

            // print the band header(s)
            if (showBandHeader)
            {
                // top line
                e.Graph.DrawLine(new PointF(x, curY), new PointF(x + width, curY), Color.Black, 0.5F);

                // Band titles are laid out left to right using each band's absoluteWidth, so
                // calcAbsoluteColumnWidths must already have run.
                float curX = x;

                for (int i = 0; i < bands.Count; i++)
                {
                    TPrintTableBand band = (TPrintTableBand)(bands[i]);

                    // Bands that overwrite their column titles are left blank here. They are
                    // filled in after the frame is drawn, with one title spanning both header
                    // rows.
                    if (band.overwriteColumnTitle == false)
                    {
                        printText(curX + cellPadding, curY + cellPadding, band.absoluteWidth - cellPadding * 2, maxBandTextHeight - cellPadding * 2, band.bandTitleAlignment, band.bandTitleVAlignment, band.bandName, e);
                    }

                    // The divider at each band's right edge is drawn through both header rows,
                    // because the column row below shares the same x positions.
                    curX += band.absoluteWidth;

                    // vertical line
                    e.Graph.DrawLine(new PointF(curX, curY), new PointF(curX, curY + maxBandTextHeight + maxColumnTitleTextHeight), Color.Black, 0.5F);
                }

                // Column titles start below the band row only when that row was drawn; otherwise
                // they start at the caller's y.
                curY += maxBandTextHeight;
            }

            float curXCol = x;

            for (int i = 0; i < bands.Count; i++)
            {
                TPrintTableBand band = ((TPrintTableBand)(bands[i]));

                for (int j = 0; j < band.columns.Count; j++)
                {
                    TPrintTableColumn column = (TPrintTableColumn)(band.columns[j]);

                    // For overwriting bands no column title, top rule or divider is drawn, but
                    // curXCol still advances so that later bands line up.
                    if (band.overwriteColumnTitle == false)
                    {
                        printText(curXCol + cellPadding, curY + cellPadding, column.absoluteWidth - cellPadding * 2, maxColumnTitleTextHeight - cellPadding * 2, column.columnTitleAlignment, column.columnTitleVAlignment, column.columnName, e);
                    }

                    if (band.overwriteColumnTitle == false)
                    {
                        e.Graph.DrawLine(new PointF(curXCol, curY), new PointF(curXCol + column.absoluteWidth, curY), Color.Black, 0.5F);
                    }

                    curXCol += column.absoluteWidth;

                    if (band.overwriteColumnTitle == false)
                    {
                        // vertical line
                        e.Graph.DrawLine(new PointF(curXCol, curY), new PointF(curXCol, curY + maxColumnTitleTextHeight), Color.Black, 0.5F);
                    }
                }
            }

            curY += maxColumnTitleTextHeight;

            // bottom line
            e.Graph.DrawLine(new PointF(x, curY), new PointF(x + width, curY), Color.Black, 0.5F);

            // The outer left and right edges start at the original y, so they cover the band row
            // as well when it is shown.
            e.Graph.DrawLine(new PointF(x, y), new PointF(x, curY), Color.Black, 0.5F);
            e.Graph.DrawLine(new PointF(x + width, y), new PointF(x + width, curY), Color.Black, 0.5F);

            // print band values for those bands where we don't have column headings
            if (showBandHeader)
            {
                float curX = x;

                for (int i = 0; i < bands.Count; i++)
                {
                    TPrintTableBand band = (TPrintTableBand)(bands[i]);

                    // The band name is boxed in the full height of both header rows, starting from
                    // the original y rather than curY, since no column titles sit beneath it.
                    if (band.overwriteColumnTitle == true)
                    {
                        printText(curX + cellPadding, y + cellPadding, band.absoluteWidth - cellPadding * 2, maxBandTextHeight + maxColumnTitleTextHeight - cellPadding * 2, band.bandTitleAlignment, band.bandTitleVAlignment, band.bandName, e);
                    }

                    curX += band.absoluteWidth;
                }
            }

            // Data rows start at this y.
            return curY;
        }

        /// <summary>
        /// Call only after bands, columns and rows are added. The graph's BackColor is made
        /// transparent while drawing and restored afterwards. The order of steps matters: positions
        /// need absolute widths before anything is drawn, and oversize rows must be split before
        /// printLEVELData walks dataRowsLEVEL1. Splitting changes the row lists in place, so a
        /// second call sees the split rows.
        /// </summary>
        public void Print(float x, float y, float width, CreateAreaEventArgs e)
        {
            Color oldBackColor = e.Graph.BackColor;

            e.Graph.BackColor = Color.Transparent;

            calcAbsoluteColumnWidths(width);    // calculates the absolute widths

            float curY;

            curY = printHeader(x, y, width, e);     // find out the current Y after the header has been printed

            // This step draws nothing; it only rewires the row lists.
            breakupLevel1(e);

            // At level 1 every row is printed, so the parent ID argument is never consulted.
            printLEVELData(dataRowsLEVEL1, 1, -1, x, curY, width, e);

            e.Graph.BackColor = oldBackColor;
        }

        // returns "R", "L", "C"
        private string getColumnAlignment(int colIndex)
        {
            // colIndex counts columns across all bands in order. With two bands of two columns
            // each, index 3 is the second column of the second band. An index past the end yields
            // "L".
            int j = 0;

            for (int i = 0; i < bands.Count; i++)
            {
                TPrintTableBand band = ((TPrintTableBand)(bands[i]));

                for (int ii = 0; ii < band.columns.Count; ii++)
                {
                    TPrintTableColumn col = (TPrintTableColumn)(band.columns[ii]);

                    if (j == colIndex)
                    {
                        return col.alignment;
                    }

                    j++;
                }
            }

            return "L"; // default
        }

        // returns the width of a given column
        private float getColumnWidth(TPrintTableColumn theColumn)
        {
            // Columns are matched by reference, so only a column object held in bands is found;
            // any other gives 0.
            int j = 0;

            for (int i = 0; i < bands.Count; i++)
            {
                TPrintTableBand band = ((TPrintTableBand)(bands[i]));

                for (int ii = 0; ii < band.columns.Count; ii++)
                {
                    TPrintTableColumn col = (TPrintTableColumn)(band.columns[ii]);

                    if (col == theColumn)
                    {
                        return col.absoluteWidth;
                    }

                    j++;
                }
            }

            return 0;
        }

        // returns the X position of a given column
        private float getColumnX(float x, TPrintTableColumn theColumn)
        {
            int j = 0;
            // A column's x is the table's x plus the absolute widths of every column before it,
            // across all bands. With widths 100 and 300, the second column starts at x + 100. A
            // column not in bands returns 0, not x.
            float addX = 0;

            for (int i = 0; i < bands.Count; i++)
            {
                TPrintTableBand band = ((TPrintTableBand)(bands[i]));

                for (int ii = 0; ii < band.columns.Count; ii++)
                {
                    TPrintTableColumn col = (TPrintTableColumn)(band.columns[ii]);

                    if (col == theColumn)
                    {
                        return x + addX;
                    }

                    addX += col.absoluteWidth;
                    j++;
                }
            }

            return 0;
        }

        // prints a vertical line at each column between y1 and y2 at the given x
        private void printColumnVerticals(float x, float y1, float y2, int levelNumber, CreateAreaEventArgs e)
        {
            // Each line sits at a column's left edge. Only columns whose level equals levelNumber
            // get one, but curX advances past the others too.
            float curX = x;

            for (int i = 0; i < bands.Count; i++)
            {
                TPrintTableBand band = ((TPrintTableBand)(bands[i]));

                for (int ii = 0; ii < band.columns.Count; ii++)
                {
                    TPrintTableColumn col = (TPrintTableColumn)(band.columns[ii]);

                    if (col.level == levelNumber)
                    {
                        Color col2 = Color.Black;

                        e.Graph.DrawLine(new PointF(curX, y1), new PointF(curX, y2), col2, 0.5F);
                    }

                    curX += col.absoluteWidth;
                }
            }
        }

        // returns -1 if could not split - this page is already full, larger than year needs to be printed on its own page
        private int getLastLevel2ItemWithinHeight(float heightMinusHeader, int level1ID, CreateAreaEventArgs e)
        {
            // Adds up the heights of level1ID's level-2 children in list order. Each child takes
            // the larger of its level-3 subtree height and its own level-2 cells, measured as the
            // whole "key=value" text plus padding. Returns the ID of the last child seen before
            // the running total passes heightMinusHeader. A first child that overflows on its own,
            // and a set of children that all fit, both leave -1.
            float curY = 0;

            int retLastItemThatFits = -1;
            int theLastItemForNow = -1;

            for (int i = 0; i < dataRowsLEVEL2.Count; i++)
            {
                TPrintTableDataRow dataRow = ((TPrintTableDataRow)(dataRowsLEVEL2[i]));

                if (dataRow.IDofParent == level1ID)
                {
                    // Despite its name, this holds the padding added above and below each measured
                    // cell.
                    float cellHeight = cellPadding;

                    // analyse this dataRow
                    // calculate max height
                    float maxHeight = getLevelAndSubLevelsHeight(dataRowsLEVEL3, 3, dataRow.ID, e);

                    for (int j = 0; j < dataRow.dataValues.Count; j++)
                    {
                        if (isDataForThisLevel((string)(dataRow.dataValues[j]), 2))
                        {
                            float tempHeight = e.Graph.MeasureString((string)(dataRow.dataValues[j])).Height + cellHeight * 2;

                            if (tempHeight > maxHeight)
                            {
                                maxHeight = tempHeight;
                            }
                        }
                    }

                    curY += (maxHeight);

                    if (curY > heightMinusHeader)
                    {
                        retLastItemThatFits = theLastItemForNow;
                        break;
                    }
                    else
                    {
                        // IDs are recorded, not list positions; split compares them with child
                        // IDs.
                        theLastItemForNow = dataRow.ID;
                    }
                }
            }

            return retLastItemThatFits;
        }

        // breaks up LEVEL2 items with same parent as the given level1ID
        private void split(int level1ID, int level2ID)
        {
            // create new LEVEL1 item
            // copy its data
            //    paste into new level1
            // create list of LEVEL2 items that have level1ID as their ID and above the given ID
            // change them to belong to the new item

            // create new item
            TPrintTableDataRow level1Item = null;

            // Finds the level-1 row to continue. If no row has level1ID, nothing below changes.
            for (int i = 0; i < dataRowsLEVEL1.Count; i++)
            {
                TPrintTableDataRow dataRow = ((TPrintTableDataRow)(dataRowsLEVEL1[i]));

                if (dataRow.ID == level1ID)
                {
                    level1Item = dataRow;
                }
            }

            // create list of items on new page
            ArrayList newDataRows = new ArrayList();

            for (int i = 0; i < dataRowsLEVEL2.Count; i++)
            {
                TPrintTableDataRow dataRow = ((TPrintTableDataRow)(dataRowsLEVEL2[i]));

                // Children are picked by ID greater than level2ID, not by position. This matches
                // list order because getNextID gives appended rows rising IDs. For example, with
                // children 4, 5 and 6 and level2ID 5, only 6 moves.
                if (dataRow.IDofParent == level1ID && dataRow.ID > level2ID)
                {
                    newDataRows.Add(dataRow);
                }
            }

            // No continuation row is created when no child follows level2ID.
            if (level1Item != null && newDataRows.Count > 0)
            {
                string s = "";

                for (int i = 0; i < level1Item.dataValues.Count; i++)
                {
                    if (s == "")
                    {
                        s = (string)(level1Item.dataValues[i]);
                    }
                    else
                    {
                        // Each later value is appended after a "|", so the new row keeps every
                        // data value.
                        s = s + "|" + (string)(level1Item.dataValues[i]);
                    }
                }

                // insert new
                int newID = insertAfterDataRowLEVEL1(s, level1Item.ID);

                // The continuation row sits right after the original, so printing carries on with
                // it. The moved children keep their own IDs and list order.
                if (newID != -1)
                {
                    for (int i = 0; i < newDataRows.Count; i++)
                    {
                        ((TPrintTableDataRow)(newDataRows[i])).IDofParent = newID;
                    }
                }
            }
        }

        // height of level1 or level2 rows including their sub levels (multiline text included)
        private float getLevelAndSubLevelsHeight(ArrayList levelData, int level, int parentLevelID, CreateAreaEventArgs e)
        {
            // Recursive. At level 1 every row in levelData counts; at levels 2 and 3 only rows
            // whose IDofParent is parentLevelID count. A row's height is its children's total at
            // levels 1 and 2, or one line plus padding at level 3, raised to its tallest own cell
            // (whole "key=value" text plus padding). These heights are summed. For example, a
            // level-2 row with two level-3 children of 20 each and one own cell of 30 counts as
            // 40.
            float ret = 0;

            for (int i = 0; i < levelData.Count; i++)
            {
                TPrintTableDataRow dataRow = (TPrintTableDataRow)(levelData[i]);

                // should we print this level?
                bool printit = false;

                if (level == 1)
                {
                    printit = true;
                }
                else if (dataRow.IDofParent == parentLevelID)
                {
                    printit = true;
                }

                if (printit == true)
                {
                    // how high is this data?
                    float maxHeight = e.Graph.MeasureString("X").Height + cellPadding * 2;

                    if (level == 1)
                    {
                        // At levels 1 and 2 this replaces the one-line minimum, so a row with no
                        // children and no cells at its level adds 0.
                        maxHeight = getLevelAndSubLevelsHeight(dataRowsLEVEL2, 2, dataRow.ID, e);
                    }
                    else if (level == 2)
                    {
                        maxHeight = getLevelAndSubLevelsHeight(dataRowsLEVEL3, 3, dataRow.ID, e);
                    }

                    for (int j = 0; j < dataRow.dataValues.Count; j++)
                    {
                        if (isDataForThisLevel((string)(dataRow.dataValues[j]), level))
                        {
                            // height of this cell
                            float textHeight = e.Graph.MeasureString((string)(dataRow.dataValues[j])).Height + cellPadding * 2;

                            // overall height has to be at least this
                            if (textHeight > maxHeight)
                            {
                                maxHeight = textHeight;
                            }
                        }
                    }

                    ret += maxHeight;
                }
            }

            return ret;
        }

        // print level1 or level2 and fit text if needs be (multiline)
        private float printLEVELData(ArrayList levelData, int level, int parentLevelID, float x, float y, float tableWidth, CreateAreaEventArgs e)
        {
            // Prints the rows at one level and returns their summed height. A parent prints its
            // children first, at the same y, because its own height is the larger of their total
            // and its own cells. The parent's text and rules are drawn afterwards.
            float returnY = 0;

            for (int i = 0; i < levelData.Count; i++)
            {
                TPrintTableDataRow dataRow = (TPrintTableDataRow)(levelData[i]);

                // should we print this level?
                bool printit = false;

                if (level == 1)
                {
                    printit = true;
                }
                else if (dataRow.IDofParent == parentLevelID)
                {
                    printit = true;
                }

                if (printit == true)
                {
                    // new page?
                    bool newpage = false;

                    // Only level-1 rows can start a new page. Each cell that has a column is
                    // checked against the largest of its value's height, the level-2 subtree
                    // height and one line, all with padding. The first cell that would reach
                    // within 50 units of the page bottom forces the break.
                    for (int j = 0; j < dataRow.dataValues.Count; j++)
                    {
                        if (isDataForThisLevel((string)(dataRow.dataValues[j]), level) && getColumnForData((string)(dataRow.dataValues[j])) != null)
                        {
                            string val = getDataValue((string)(dataRow.dataValues[j]));

                            if (level == 1)
                            {
                                float levelYourself = getLevelAndSubLevelsHeight(dataRowsLEVEL2, 2, dataRow.ID, e);

                                if (e.Graph.MeasureString(val).Height + cellPadding * 2 > levelYourself)
                                {
                                    levelYourself = e.Graph.MeasureString(val).Height + cellPadding * 2;
                                }

                                if (levelYourself < e.Graph.MeasureString("X").Height + cellPadding * 2)
                                {
                                    levelYourself = e.Graph.MeasureString("X").Height + cellPadding * 2;
                                }

                                if (y + levelYourself >= e.Graph.ClientPageSize.Height - 50)
                                {
                                    newpage = true;
                                    break;
                                }
                            }
                        }
                    }

                    if (newpage)
                    {
                        // The break ends the current subreport and opens one at the page height
                        // minus 50. It then resets y to half a percent of the page width and
                        // redraws the header there, so the rows that follow sit under their own
                        // header.
                        e.Graph.PrintingSystem.EndSubreport();
                        e.Graph.PrintingSystem.BeginSubreport(new PointF(0, e.Graph.ClientPageSize.Height - 50F));
                        y = e.Graph.ClientPageSize.Width * 0.005F;
                        y = printHeader(x, y, tableWidth, e);
                    }

                    // A level-3 row has no children, so its base height is one bare line with no
                    // padding before its own cells are measured.
                    float height = e.Graph.MeasureString("X").Height;

                    int nextLevelToPrint = -1;

                    if (level == 1)
                    {
                        nextLevelToPrint = 2;
                        height = printLEVELData(dataRowsLEVEL2, nextLevelToPrint, dataRow.ID, x, y, tableWidth, e);
                    }
                    else if (level == 2)
                    {
                        nextLevelToPrint = 3;
                        height = printLEVELData(dataRowsLEVEL3, nextLevelToPrint, dataRow.ID, x, y, tableWidth, e);
                    }

                    float maxHeight = height;

                    for (int j = 0; j < dataRow.dataValues.Count; j++)
                    {
                        if (isDataForThisLevel((string)(dataRow.dataValues[j]), level))
                        {
                            ArrayList items = extractStrings((string)(dataRow.dataValues[j]));

                            // A cell's height is twice the padding plus one line for each
                            // "\n"-separated piece, with blank pieces counted as an "X" line. The
                            // raw "key=value" text is measured, not just the value.
                            float useHeight = cellPadding * 2;

                            for (int jj = 0; jj < items.Count; jj++)
                            {
                                if ((string)(items[jj]) == "")
                                {
                                    useHeight += e.Graph.MeasureString("X").Height;
                                }
                                else
                                {
                                    useHeight += e.Graph.MeasureString((string)(items[jj])).Height;
                                }
                            }

                            if (useHeight > maxHeight)
                            {
                                maxHeight = useHeight;
                            }
                        }
                    }

                    // print lines above printed level2
                    if (nextLevelToPrint != -1)
                    {
                        // The next level's column dividers span the whole parent row, so child
                        // columns stay ruled even where the parent's own cells are taller than the
                        // children.
                        printColumnVerticals(x, y, y + maxHeight, nextLevelToPrint, e);
                    }

                    if (level == 1)
                    {
                        // Only level-1 rows draw their own column dividers and the table's right
                        // edge.
                        printColumnVerticals(x, y, y + maxHeight, 1, e);

                        e.Graph.DrawLine(new PointF(x + tableWidth, y), new PointF(x + tableWidth, y + maxHeight), Color.Black, 0.5F);
                    }

                    printLevelDataRow(dataRow, level, x, y, maxHeight, e);

                    // print the horizontal after its all done
                    for (int j = 0; j < bands.Count; j++)
                    {
                        TPrintTableBand band = ((TPrintTableBand)(bands[j]));

                        for (int jj = 0; jj < band.columns.Count; jj++)
                        {
                            TPrintTableColumn col = (TPrintTableColumn)(band.columns[jj]);

                            // The bottom rule runs under this level's columns and every deeper
                            // level's, so a parent row also closes off the child columns beside
                            // it.
                            if (col.level >= level)
                            {
                                float curX = getColumnX(x, col);
                                float colWid = getColumnWidth(col);

                                e.Graph.DrawLine(new PointF(curX, y + maxHeight), new PointF(curX + colWid, y + maxHeight), Color.Black, 0.5F);
                            }
                        }
                    }

                    // The next sibling starts below this row.
                    y += maxHeight;

                    returnY += maxHeight;
                }
            }

            return returnY;
        }

        // break up level1 dataRows that extend over a page
        private void breakupLevel1(CreateAreaEventArgs e)
        {
            // Repeats full scans until one finds nothing to split. Each split inserts a
            // continuation row right after the row it cut, and a later scan measures that row
            // again. A row taller than a page is therefore cut repeatedly until each piece fits.
            bool foundSomethingToSplit = true;

            while (foundSomethingToSplit)
            {
                foundSomethingToSplit = false;

                for (int j = 0; j < dataRowsLEVEL1.Count; j++)
                {
                    TPrintTableDataRow dataRow = (TPrintTableDataRow)(dataRowsLEVEL1[j]);

                    // calculate height of this item
                    float headerY;   // this is the amount of headers (length is part of width) at the top
                    float headerY2;   // this is the amount of headers (length is part of width) at the top

                    getHeaderMaxBandHeight(e, out headerY, out headerY2);
                    
                    float heightOfItem = getLevelAndSubLevelsHeight(dataRowsLEVEL2, 2, dataRow.ID, e);

                    // The reserve counts both header rows even when showBandHeader is false, plus
                    // 50 units at the bottom to match printLEVELData's margin. The level-1 row's
                    // own cells are not counted here.
                    if (headerY + headerY2 + heightOfItem > e.Graph.ClientPageSize.Height - 50)     // page height minus height of header minus height of footer
                    {
                        // split it up
                        int newItem = getLastLevel2ItemWithinHeight(e.Graph.ClientPageSize.Height - 50 - headerY - headerY2, dataRow.ID, e);

                        // -1 here means the first child alone overflows. The for loop ends with
                        // foundSomethingToSplit still false, so the whole pass stops and later
                        // rows are not checked.
                        if (newItem == -1)
                        {
                            // False alarm - the row is larger than a page
                            break;
                        }

                        split(dataRow.ID, newItem);

                        // The lists have just changed, so the scan restarts from the first row.
                        foundSomethingToSplit = true;

                        break;
                    }
                }
            }
        }

        // to be called before printing...
        private void calcAbsoluteColumnWidths(float tableWidth)
        {
            // A column's width is a relative weight: absoluteWidth is width * tableWidth / total,
            // and a band's absoluteWidth is the sum of its columns. For example, weights 1 and 3
            // on a table 400 wide give 100 and 300. Every positioning method reads absoluteWidth,
            // so this must run first.
            float totalWidth = 0;

            for (int i = 0; i < bands.Count; i++)
            {
                TPrintTableBand band = ((TPrintTableBand)(bands[i]));

                for (int j = 0; j < band.columns.Count; j++)
                {
                    TPrintTableColumn col = (TPrintTableColumn)(band.columns[j]);

                    totalWidth += col.width;
                }
            }

            float ratio = totalWidth / tableWidth;

            for (int i = 0; i < bands.Count; i++)
            {
                TPrintTableBand band = ((TPrintTableBand)(bands[i]));

                float bandWidth = 0;

                for (int j = 0; j < band.columns.Count; j++)
                {
                    TPrintTableColumn col = (TPrintTableColumn)(band.columns[j]);

                    col.absoluteWidth = col.width / ratio;

                    bandWidth += col.absoluteWidth;
                }

                band.absoluteWidth = bandWidth;
            }
        }

        /// <summary>
        /// Draws each of the row's cells that belongs to this level and has a column. Each value
        /// goes in that column's padded box at the row's full height, using the column's alignment
        /// and Valignment. Cells without "=" or with an unknown key are skipped.
        /// </summary>
        private void printLevelDataRow(TPrintTableDataRow dataRow, int level, float x, float y, float maxHeight, CreateAreaEventArgs e)
        {
            for (int i = 0; i < dataRow.dataValues.Count; i++)
            {
                if (isDataForThisLevel((string)(dataRow.dataValues[i]), level))
                {
                    TPrintTableColumn column = getColumnForData((string)(dataRow.dataValues[i]));

                    if (column != null)
                    {
                        // print this item's data
                        float curX = getColumnX(x, column);
                        float colWid = getColumnWidth(column);
                        string val = getDataValue((string)(dataRow.dataValues[i]));

                        printText(curX + cellPadding, y + cellPadding, colWid - cellPadding * 2, maxHeight - cellPadding * 2, column.alignment, column.Valignment, val, e);
                    }
                }
            }
        }

        /// <summary>
        /// Exact, case-sensitive match on fieldName. The first column in band order wins, and null
        /// means no column has that field.
        /// </summary>
        private TPrintTableColumn getColumnByFieldName(string fieldName)
        {
            for (int i = 0; i < bands.Count; i++)
            {
                TPrintTableBand band = ((TPrintTableBand)(bands[i]));

                for (int j = 0; j < band.columns.Count; j++)
                {
                    TPrintTableColumn col = (TPrintTableColumn)(band.columns[j]);

                    if (col.fieldName == fieldName)
                    {
                        return col;
                    }
                }
            }

            return null;    // not found
        }

        /// <summary>
        /// Vertical placement uses the height of the whole text: "C" centres it in rowHeight, "B"
        /// puts it at the bottom, anything else leaves it at y. Each line then steps down one "X"
        /// height. For example, text 10 high centred in a rowHeight of 40 starts at y + 15.
        /// </summary>
        private void printText(float x, float y, float colWidth, float rowHeight, string alignment, string Valignment, string lines, CreateAreaEventArgs e)
        {
            float curY = y;

            if (Valignment == "C")
            {
                curY = y + rowHeight / 2 - e.Graph.MeasureString(lines).Height / 2;
            }
            else if (Valignment == "B")
            {
                curY = y + rowHeight - e.Graph.MeasureString(lines).Height;
            }

            ArrayList lineArray = extractStrings(lines);

            for (int i = 0; i < lineArray.Count; i++)
            {
                string s = (string)(lineArray[i]);

                printTextLine(x, curY, colWidth, alignment, s, e);

                curY += e.Graph.MeasureString("X").Height;
            }
        }

        /// <summary>
        /// "R" makes a box exactly as wide as the text, against the column's right edge. "C" starts
        /// the box half the text width left of centre and runs it to the right edge; anything else
        /// fills the column from x. For example, colWidth 100 with text 40 wide under "C" gives a
        /// box from x + 30, 70 wide.
        /// </summary>
        private void printTextLine(float x, float y, float colWidth, string alignment, string text, CreateAreaEventArgs e)
        {
            float height = e.Graph.MeasureString(text).Height;

            if (alignment == "R")
            {
                e.Graph.DrawString(text, Color.Black, new RectangleF(x + colWidth - e.Graph.MeasureString(text).Width, y, e.Graph.MeasureString(text).Width, height), BorderSide.None);

            }
            else if (alignment == "C")
            {
                e.Graph.DrawString(text, Color.Black, new RectangleF(x + colWidth / 2 - e.Graph.MeasureString(text).Width / 2, y, colWidth / 2 + e.Graph.MeasureString(text).Width / 2, height), BorderSide.None);
            }
            else
            {
                e.Graph.DrawString(text, Color.Black, new RectangleF(x, y, colWidth, height), BorderSide.None);
            }
        }

        // eg - DataValue is "Key = Data" or just "Data"
        //    - return "Data" in a string
        private string getDataValue(string data)
        {
            // Returns everything after the first "=" with no trimming, so "Key = Data" yields "
            // Data". A string with no "=", or ending at the "=", gives "".
            if (data.Contains("="))
            {
                int indexOfEquals = data.IndexOf("=");

                int characters = data.Length - indexOfEquals - 1;

                if (characters > 0)
                {
                    return (data.Substring(indexOfEquals + 1, characters));
                }
            }

            return "";
        }

        // eg - DataValue is "Key = Data" or just "Data"
        //    - return the relevant column or nil if not found
        private TPrintTableColumn getColumnForData(string data)
        {
            // The key is the untrimmed text before the first "=", so "Key = Data" looks up "Key "
            // with its trailing space. A string with no "=" has no column.
            if (data.Contains("="))
            {
                int indexOfEquals = data.IndexOf("=");

                string tag = data.Substring(0, indexOfEquals);

                // search columns
                return getColumnByFieldName(tag);
            }
            else
            {
                return null;
            }
        }

        // eg - DataValue is "Key = Data"
        //    - need to go to Key and find out which level it tuns up in
        private bool isDataForThisLevel(string data, int level)
        {
            // True only when the key names a column whose level equals level. Strings with no "="
            // or an unknown key belong to no level, so they are never measured or printed.
            if (data.Contains("="))
            {
                int indexOfEquals = data.IndexOf("=");

                string tag = data.Substring(0, indexOfEquals);

                // search columns
                TPrintTableColumn col = getColumnByFieldName(tag);

                if (col != null)
                {
                    if (col.level == level)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            return false;
        }

        // call this to start a TPrintTableBand
        public TPrintTableBand addBand(string bandName)
        {
            // The band is returned so the caller can add its columns. Bands print left to right in
            // the order they are added.
            TPrintTableBand band = new TPrintTableBand();

            band.bandName = bandName;

            bands.Add(band);

            return band;
        }

        // clear all datarows connected to this table
        public void clearData()
        {
            // Bands and columns are kept, so the same layout can be filled again.
            dataRowsLEVEL1.Clear();
            dataRowsLEVEL2.Clear();
            dataRowsLEVEL3.Clear();
        }

        // return ID of newly inserted row
        // returns -1 if could not insert
        // NOTE: have to use a "-" as a seperator between entries on the table or you get problems
        //       are these not allowed chars in the title?
        public int insertAfterDataRowLEVEL1(string dataList, int insertAfterID)
        {
            // The new row has no parent (-1), goes directly after the row with insertAfterID and
            // takes the smallest unused level-1 ID. If no row has that ID, nothing is inserted.
            for (int i = 0; i < dataRowsLEVEL1.Count; i++)
            {
                if (((TPrintTableDataRow)(dataRowsLEVEL1[i])).ID == insertAfterID)
                {
                    int newID = getNextID(dataRowsLEVEL1);

                    TPrintTableDataRow newLEVEL1 = new TPrintTableDataRow(dataList, newID, -1);

                    dataRowsLEVEL1.Insert(i + 1, newLEVEL1);

                    return newID;
                }
            }

            return -1;
        }

        public int addDataRowLEVEL1(string dataList)
        {
            // Appends at the end, so level-1 rows print in the order they are added.
            int newID = getNextID(dataRowsLEVEL1);

            TPrintTableDataRow newLEVEL1 = new TPrintTableDataRow(dataList, newID, -1);

            dataRowsLEVEL1.Add(newLEVEL1);

            return newID;
        }

        // use this if the row has a LEVEL1 row for a parent
        public int addDataRowLEVEL2(string dataList, int parentID)
        {
            // parentID is not checked. A level-2 row whose parent ID matches no level-1 row is
            // never measured or printed.
            int newID = getNextID(dataRowsLEVEL2);

            TPrintTableDataRow newLEVEL1 = new TPrintTableDataRow(dataList, newID, parentID);

            dataRowsLEVEL2.Add(newLEVEL1);

            return newID;
        }

        // use this if the row has a LEVEL2 row for a parent
        public int addDataRowLEVEL3(string dataList, int parentID)
        {
            // As with level 2, a row whose parentID matches no level-2 row is never reached by
            // measuring or printing.
            int newID = getNextID(dataRowsLEVEL3);

            TPrintTableDataRow newLEVEL3 = new TPrintTableDataRow(dataList, newID, parentID);

            dataRowsLEVEL3.Add(newLEVEL3);

            return newID;
        }

        private int getNextID(ArrayList dataList)
        {
            // Returns the smallest positive ID not yet used in this list, restarting the scan
            // after each clash; with IDs 1, 2 and 4 it returns 3. Each list numbers separately, so
            // a level-1 row and a level-2 row may share an ID.
            int ret = 1;

            bool foundtlOnTop = true;

            while (foundtlOnTop)
            {
                foundtlOnTop = false;

                for (int i = 0; i < dataList.Count; i++)
                {
                    if (((TPrintTableDataRow)(dataList[i])).ID == ret)
                    {
                        foundtlOnTop = true;
                        ret++;
                        break;
                    }
                }
            }

            return ret;
        }
    }
}
