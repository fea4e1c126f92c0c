/*
 * Static factories shared by the pages laid out in code. Label and Title make bound labels. Cell
 * and HeaderCell make 20-high bordered cells. Row and Table size themselves from what they are
 * given. A null member leaves the label or cell unbound and blank.
 */
using System.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace Vrf.Report.Subreports
{
    /// <summary>
    /// Builds the bound labels, cells and tables of the pages that are laid out in code.
    /// </summary>
    internal static class PageControls
    {
        /// <summary>
        /// Text colour set by Title.
        /// </summary>
        public static readonly Color TitleColor = Color.FromArgb(54, 95, 145);

        /// <summary>
        /// Labels are multiline, so long bound text wraps within the given width. The padding keeps
        /// 2 units on the left and right.
        /// </summary>
        public static XRLabel Label(object source, string member, int x, int y, int width, int height, float fontSize, FontStyle style)
        {
            var label = new XRLabel
            {
                Location = new Point(x, y),
                Size = new Size(width, height),
                Font = new Font(Sources.FontName, fontSize, style),
                Padding = new PaddingInfo(2, 2, 0, 0, 100F),
                Multiline = true
            };
            if (member != null)
                label.DataBindings.Add(new XRBinding("Text", source, member, ""));
            return label;
        }

        /// <summary>
        /// Always full 675 width, 25 high, bold 12.75pt. The caller places it vertically: 5 in
        /// report headers, 0 on diagram pages.
        /// </summary>
        public static XRLabel Title(object source, string member, int y)
        {
            var label = Label(source, member, 0, y, 675, 25, 12.75F, FontStyle.Bold);
            label.ForeColor = TitleColor;
            return label;
        }

        /// <summary>
        /// The height is fixed at 20, which Table relies on when it gives each row 20.
        /// </summary>
        public static XRTableCell Cell(object source, string member, int width)
        {
            var cell = new XRTableCell
            {
                Size = new Size(width, 20),
                Font = new Font(Sources.FontName, 8.25F),
                Padding = new PaddingInfo(2, 2, 0, 0, 100F),
                Borders = BorderSide.All
            };
            if (member != null)
                cell.DataBindings.Add(new XRBinding("Text", source, member, ""));
            return cell;
        }

        public static XRTableCell HeaderCell(object source, string member, int width)
        {
            var cell = Cell(source, member, width);
            cell.Font = new Font(Sources.FontName, 8.25F, FontStyle.Bold);
            cell.BackColor = Sources.MainColor;
            return cell;
        }

        /// <summary>
        /// Places the cells left to right by running total. Widths 225, 150, 150, 150 give x 0,
        /// 225, 375, 525 and a row width of 675.
        /// </summary>
        public static XRTableRow Row(params XRTableCell[] cells)
        {
            var row = new XRTableRow();
            row.Cells.AddRange(cells);
            int width = 0;
            foreach (var cell in cells)
            {
                cell.Location = new Point(width, 0);
                width += cell.Width;
            }
            row.Size = new Size(width, 20);
            return row;
        }

        /// <summary>
        /// Width is that of the widest row, and height is 20 per row. For example, three rows of
        /// widths 675, 675 and 515 give 675 by 60.
        /// </summary>
        public static XRTable Table(int x, int y, params XRTableRow[] rows)
        {
            var table = new XRTable { Location = new Point(x, y) };
            table.Rows.AddRange(rows);
            int width = 0;
            foreach (var row in rows)
                width = System.Math.Max(width, row.Width);
            table.Size = new Size(width, 20 * rows.Length);
            return table;
        }

        /// <summary>
        /// A caption cell and a value cell: the member's Name and Value.
        /// </summary>
        public static XRTableRow NameValueRow(object source, string member, int nameWidth, int valueWidth)
        {
            // The member must expose both Name and Value for both cells to fill.
            return Row(HeaderCell(source, member + ".Name", nameWidth), Cell(source, member + ".Value", valueWidth));
        }
    }
}
