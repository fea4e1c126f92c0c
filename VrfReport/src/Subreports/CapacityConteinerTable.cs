/*
 * Builds a DevExpress table at print time, with one row per indoor unit showing its position, its
 * model and a container cell split into a cooling band above and a heating band below.
 * OnBeforePrint clears the existing rows and calls CreateRowPattern to make a fresh row of named
 * cells and labels for each unit. It then finds those controls again by the names in CellNames and
 * writes the unit's values into them. The names assigned in CreateRowPattern and the lookups in
 * OnBeforePrint must use the same CellNames entries, or the lookups will not find their controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using Vrf.Report.Dto;

namespace Vrf.Report.Subreports
{
    public class CapacityConteinerTable : XRTable
    {
        /// <summary>
        /// Padding of 4 on every side at 100 dpi, used by the number and model cells and by every
        /// label.
        /// </summary>
        private PaddingInfo TextPadding = new PaddingInfo(4, 4, 4, 4, 100);

        /// <summary>
        /// Source rows; when null, OnBeforePrint leaves whatever rows the table already has.
        /// </summary>
        public Vrf.Report.Dto.ReportIndoors Indoors { get; set; }

        /// <summary>
        /// BackColorMain colours the cooling band and the table itself; BackColorAlter colours the
        /// heating band.
        /// </summary>
        public Color BackColorMain { get; set; }
        public Color BackColorAlter { get; set; }

        private bool _backColorSwitch;

        protected override void OnBeforePrint(System.Drawing.Printing.PrintEventArgs e)
        {
            if (Indoors != null)
            {
                // 1-based running number shown in the first column, so three indoor units are
                // numbered 1, 2 and 3.
                int i = 1;
                // Rows are cleared before the loop so each print rebuilds the table from Indoors
                // instead of adding to rows left from an earlier print.
                Rows.Clear();
                XRTableRow xrRow;
                XRTableCell containerCell;
                foreach (var item in Indoors)
                {
                    // A new row is built for each unit because each row needs its own cell and
                    // label instances.
                    xrRow = CreateRowPattern(BackColorMain, BackColorAlter);

                    // Cells are found by name. The names are the ones CreateRowPattern assigns,
                    // and the placeholder texts it sets are replaced here.
                    xrRow.Cells[CellNames.NumbCell].Text = i.ToString();
                    // item.Model, item.Cooling and item.Heating are dereferenced without checks,
                    // so each must be non-null; only the VrfString values go through GetValue.
                    xrRow.Cells[CellNames.ModelCell].Text = item.Model.Value;

                    // The value labels live in the container cell's Controls, not in the row's
                    // Cells, so they are looked up there.
                    containerCell = (XRTableCell)xrRow.Cells[CellNames.ContainerTableCell];

                    containerCell.Controls[CellNames.CNominalCapacityCell].Text = GetValue(item.Cooling.Nominal);
                    containerCell.Controls[CellNames.HNominalCapacityCell].Text = GetValue(item.Heating.Nominal);

                    containerCell.Controls[CellNames.CCapacityCell].Text = GetValue(item.Cooling.CorrectedTotal);
                    containerCell.Controls[CellNames.HCapacityCell].Text = GetValue(item.Heating.CorrectedTotal);

                    // Cooling shows both a percent and a degree condition; heating shows only the
                    // degree value, in one wider label.
                    containerCell.Controls[CellNames.CConditionTableCellP].Text = GetValue(item.Cooling.ConditionPercent);
                    containerCell.Controls[CellNames.CConditionTableCellC].Text = GetValue(item.Cooling.ConditionDegree);
                    containerCell.Controls[CellNames.HConditionTableCell].Text = GetValue(item.Heating.ConditionDegree);

                    // Height and length appear only in the cooling band; the heating band has
                    // blank labels below them.
                    containerCell.Controls[CellNames.CHeightCell].Text = GetValue(item.Height);
                    containerCell.Controls[CellNames.CLengthCell].Text = GetValue(item.Length);

                    i++;
                    Rows.Add(xrRow);
                }
            }
            // Called after the rows are rebuilt, so the base print handling sees the new rows.
            base.OnBeforePrint(e);
        }

        /// <summary>
        /// Turns a missing value into an empty string, so a unit with no corrected heating total,
        /// for example, prints a blank label instead of failing.
        /// </summary>
        private string GetValue(Vrf.Report.Internals.VrfString property)
        {
            if (property != null)
            {
                return property.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Builds one 612 by 50 row. The number cell is 42 wide at x 0, the model cell 92 wide at x
        /// 42 and the container cell 478 wide at x 134, so 42 + 92 + 478 = 612. Inside the
        /// container, labels 25 high sit at y 0 for cooling and y 25 for heating.
        /// </summary>
        private XRTableRow CreateRowPattern(Color backColorMain, Color backColorAlter)
        {
            // Turns off the inherited background so the table's own BackColor applies; it is set
            // to the main colour on every call.
            ParentStyleUsing.UseBackColor = false;
            this.BackColor = backColorMain;

            XRTableRow indoorRow = new XRTableRow();
            XRTableCell numberCell = new XRTableCell();
            XRTableCell modelCell = new XRTableCell();
            XRTableCell containerCell = new XRTableCell();

            indoorRow.Cells.AddRange(new XRTableCell[] { numberCell, modelCell, containerCell });
            indoorRow.Name = CellNames.IndoorTableRow;
            indoorRow.Size = new System.Drawing.Size(612, 50);

            // Top, right and bottom borders, with UseBorders turned off so these replace the
            // parent style's borders.
            numberCell.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right)
                        | DevExpress.XtraPrinting.BorderSide.Bottom)));
            numberCell.Location = new System.Drawing.Point(0, 0);
            numberCell.Name = CellNames.NumbCell;
            numberCell.Padding = this.TextPadding;
            numberCell.ParentStyleUsing.UseBorders = false;
            numberCell.Size = new System.Drawing.Size(42, 50);
            // Placeholder text, replaced in OnBeforePrint.
            numberCell.Text = "NumberCell";

            modelCell.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right)
                        | DevExpress.XtraPrinting.BorderSide.Bottom)));
            modelCell.Location = new System.Drawing.Point(42, 0);
            modelCell.Name = CellNames.ModelCell;
            modelCell.Padding = this.TextPadding;
            modelCell.ParentStyleUsing.UseBorders = false;
            modelCell.Size = new System.Drawing.Size(92, 50);
            modelCell.Text = "MC";

            DevExpress.XtraReports.UI.XRLabel label6 = new DevExpress.XtraReports.UI.XRLabel();
            DevExpress.XtraReports.UI.XRLabel label5 = new DevExpress.XtraReports.UI.XRLabel();
            DevExpress.XtraReports.UI.XRLabel HNominalCapacityCell = new DevExpress.XtraReports.UI.XRLabel();
            DevExpress.XtraReports.UI.XRLabel CNominalCapacityCell = new DevExpress.XtraReports.UI.XRLabel();
            DevExpress.XtraReports.UI.XRLabel HConditionTableCell = new DevExpress.XtraReports.UI.XRLabel();
            DevExpress.XtraReports.UI.XRLabel CConditionTableCellP = new DevExpress.XtraReports.UI.XRLabel();
            DevExpress.XtraReports.UI.XRLabel HCapacityCell = new DevExpress.XtraReports.UI.XRLabel();
            DevExpress.XtraReports.UI.XRLabel CCapacityCell = new DevExpress.XtraReports.UI.XRLabel();
            DevExpress.XtraReports.UI.XRLabel CHeightCell = new DevExpress.XtraReports.UI.XRLabel();
            DevExpress.XtraReports.UI.XRLabel CLengthCell = new DevExpress.XtraReports.UI.XRLabel();
            DevExpress.XtraReports.UI.XRLabel HeatingLabel = new DevExpress.XtraReports.UI.XRLabel();
            DevExpress.XtraReports.UI.XRLabel CoolingLabel = new DevExpress.XtraReports.UI.XRLabel();
            DevExpress.XtraReports.UI.XRLabel CConditionTableCellC = new DevExpress.XtraReports.UI.XRLabel();

            // All thirteen labels go into the container cell, so OnBeforePrint must search
            // containerCell.Controls to find them.
            containerCell.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            CConditionTableCellC,
            HConditionTableCell,
            label6,
            label5,
            HCapacityCell,
            HNominalCapacityCell,
            CLengthCell,
            CHeightCell,
            CConditionTableCellP,
            CCapacityCell,
            CNominalCapacityCell,
            HeatingLabel,
            CoolingLabel});
            containerCell.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right)
                        | DevExpress.XtraPrinting.BorderSide.Bottom)));
            containerCell.Location = new System.Drawing.Point(134, 0);
            containerCell.Name = CellNames.ContainerTableCell;
            containerCell.ParentStyleUsing.UseBorders = false;
            // Horizontal padding of 2 only; no top or bottom padding is left around the two
            // 25-high bands.
            containerCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            containerCell.Size = new System.Drawing.Size(478, 50);
            // 
            // CoolingLabel
            // 
            CoolingLabel.BackColor = backColorMain;
            // The fixed captions Cooling and Heating take the first 66 units of each band, in the
            // main and alternate colours.
            CoolingLabel.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            CoolingLabel.Location = new System.Drawing.Point(0, 0);
            CoolingLabel.Name = "xrLabel2";
            CoolingLabel.Padding = TextPadding;
            CoolingLabel.ParentStyleUsing.UseBackColor = false;
            CoolingLabel.ParentStyleUsing.UseBorders = false;
            CoolingLabel.Size = new System.Drawing.Size(66, 25);
            CoolingLabel.Text = "Cooling";
            // 
            // HeatingLabel
            // 
            HeatingLabel.BackColor = backColorAlter;
            HeatingLabel.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            HeatingLabel.Location = new System.Drawing.Point(0, 25);
            HeatingLabel.Name = "xrLabel3";
            HeatingLabel.Padding = TextPadding;
            HeatingLabel.ParentStyleUsing.UseBackColor = false;
            HeatingLabel.ParentStyleUsing.UseBorders = false;
            HeatingLabel.Size = new System.Drawing.Size(66, 25);
            HeatingLabel.Text = "Heating";
            // 
            // CNominalCapacityCell
            //
            CNominalCapacityCell.BackColor = backColorMain;
            CNominalCapacityCell.ParentStyleUsing.UseBackColor = false;
            CNominalCapacityCell.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            // Nominal capacity column runs from x 66 to 149, with cooling on top and heating
            // below.
            CNominalCapacityCell.Location = new System.Drawing.Point(66, 0);
            CNominalCapacityCell.Name = CellNames.CNominalCapacityCell;
            CNominalCapacityCell.Padding = TextPadding;
            CNominalCapacityCell.ParentStyleUsing.UseBorders = false;
            CNominalCapacityCell.Size = new System.Drawing.Size(83, 25);
            CNominalCapacityCell.Text = "CNominalCapacityCell";
            // 
            // HNominalCapacityCell
            //
            HNominalCapacityCell.BackColor = backColorAlter;
            HNominalCapacityCell.ParentStyleUsing.UseBackColor = false;
            HNominalCapacityCell.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            HNominalCapacityCell.Location = new System.Drawing.Point(66, 25);
            HNominalCapacityCell.Name = CellNames.HNominalCapacityCell;
            HNominalCapacityCell.Padding = TextPadding;
            HNominalCapacityCell.ParentStyleUsing.UseBorders = false;
            HNominalCapacityCell.Size = new System.Drawing.Size(83, 25);
            HNominalCapacityCell.Text = "CNominalCapacityCell";
            // 
            // CCapacityCell
            //
            CCapacityCell.BackColor = this.BackColorMain;
            CCapacityCell.ParentStyleUsing.UseBackColor = false;
            CCapacityCell.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            // Corrected total column runs from x 149 to 249. It takes its colour from the
            // BackColorMain property, which OnBeforePrint also passes as backColorMain, so the
            // colour is the same.
            CCapacityCell.Location = new System.Drawing.Point(149, 0);
            CCapacityCell.Name = CellNames.CCapacityCell;
            CCapacityCell.Padding = TextPadding;
            CCapacityCell.ParentStyleUsing.UseBorders = false;
            CCapacityCell.Size = new System.Drawing.Size(100, 25);
            CCapacityCell.Text = String.Empty;
            // 
            // HCapacityCell
            //
            HCapacityCell.BackColor = this.BackColorAlter;
            HCapacityCell.ParentStyleUsing.UseBackColor = false;
            HCapacityCell.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            HCapacityCell.Location = new System.Drawing.Point(149, 25);
            HCapacityCell.Name = CellNames.HCapacityCell;
            HCapacityCell.Padding = TextPadding;
            HCapacityCell.ParentStyleUsing.UseBorders = false;
            HCapacityCell.Size = new System.Drawing.Size(100, 25);
            HCapacityCell.Text = "xrLabel4";

            // Cooling condition in degrees is 41 wide at x 250 and the percent is 40 wide at x
            // 292, ending at 332; both use 8-point Times New Roman.
            CConditionTableCellC.BackColor = backColorMain;
            CConditionTableCellC.Font = new System.Drawing.Font("Times New Roman", 8F);
            CConditionTableCellC.Location = new System.Drawing.Point(250, 0);
            CConditionTableCellC.Name = CellNames.CConditionTableCellC;
            CConditionTableCellC.Padding = TextPadding;
            CConditionTableCellC.ParentStyleUsing.UseBackColor = false;
            CConditionTableCellC.ParentStyleUsing.UseBorders = false;
            CConditionTableCellC.ParentStyleUsing.UseFont = false;
            CConditionTableCellC.Size = new System.Drawing.Size(41, 25);
            CConditionTableCellC.Text = "CCapacityCell";

            CConditionTableCellP.BackColor = backColorMain;
            CConditionTableCellP.ParentStyleUsing.UseBackColor = false;
            CConditionTableCellP.Font = new System.Drawing.Font("Times New Roman", 8F);
            CConditionTableCellP.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            CConditionTableCellP.Location = new System.Drawing.Point(292, 0);
            CConditionTableCellP.Name = CellNames.CConditionTableCellP;
            CConditionTableCellP.Padding = TextPadding;
            CConditionTableCellP.ParentStyleUsing.UseBorders = false;
            CConditionTableCellP.Size = new System.Drawing.Size(40, 25);
            CConditionTableCellP.Text = String.Empty;
            // 
            // HConditionTableCell
            //
            HConditionTableCell.BackColor = backColorAlter;
            HConditionTableCell.ParentStyleUsing.UseBackColor = false;
            HConditionTableCell.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            // The heating condition spans x 249 to 332, the width of both cooling condition labels
            // above it.
            HConditionTableCell.Location = new System.Drawing.Point(249, 25);
            HConditionTableCell.Name = CellNames.HConditionTableCell;
            HConditionTableCell.Padding = TextPadding;
            HConditionTableCell.ParentStyleUsing.UseBorders = false;
            HConditionTableCell.Size = new System.Drawing.Size(83, 25);
            HConditionTableCell.Text = String.Empty;
            // 
            // CHeightCell
            // 
            CHeightCell.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            // The height column (x 342 to 404) and the length column (x 408 to 478) get no
            // background here, unlike the capacity and condition labels.
            CHeightCell.Location = new System.Drawing.Point(342, 0);
            CHeightCell.Name = CellNames.CHeightCell;
            CHeightCell.Padding = TextPadding;
            CHeightCell.ParentStyleUsing.UseBorders = false;
            CHeightCell.Size = new System.Drawing.Size(62, 25);
            CHeightCell.Text = String.Empty;
            // 
            // CLengthCell
            // 
            CLengthCell.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            CLengthCell.Location = new System.Drawing.Point(408, 0);
            CLengthCell.Name = CellNames.CLengthCell;
            CLengthCell.Padding = TextPadding;
            CLengthCell.ParentStyleUsing.UseBorders = false;
            CLengthCell.Size = new System.Drawing.Size(70, 25);
            CLengthCell.Text = String.Empty;
            // 
            // xrLabel6
            // 
            label6.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            // Blank heating-band labels under the height and length columns; nothing writes to
            // them, so the lower half of those columns stays empty.
            label6.Location = new System.Drawing.Point(342, 25);
            label6.Name = "xrLabel6";
            label6.Padding = TextPadding;
            label6.ParentStyleUsing.UseBorders = false;
            label6.Size = new System.Drawing.Size(62, 25);
            label6.Text = String.Empty;
            // 
            // xrLabel5
            // 
            label5.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            label5.Location = new System.Drawing.Point(408, 25);
            label5.Name = "xrLabel5";
            label5.Padding = TextPadding;
            label5.ParentStyleUsing.UseBorders = false;
            label5.Size = new System.Drawing.Size(70, 25);
            label5.Text = String.Empty;


            return indoorRow;
        }
    }
    /// <summary>
    /// Control names shared by CreateRowPattern, which assigns them, and OnBeforePrint, which finds
    /// controls by them, so changing an entry affects both sides together.
    /// </summary>
    public static class CellNames
    {
        /// <summary>
        /// NumbCell is a constant, but the other entries are mutable static fields. Assigning one
        /// at runtime changes the name of controls built afterwards and the lookups that follow.
        /// </summary>
        public const string NumbCell = "NumbCell";
        public static string ModelCell = "ModelCell";
        public static string CapacityContainerCell = "CapacityContainerCell";
        public static string CCapacityCell = "CCapacityCell";
        public static string HCapacityCell = "HCapacityCell";
        /// <summary>
        /// The field holds "CConditionTableCell"; assignment and lookup both go through the field,
        /// so they stay in agreement whatever the text is.
        /// </summary>
        public static string CConditionTableCellP = "CConditionTableCell";
        public static string HConditionTableCell = "HConditionTableCell";
        public static string CNominalCapacityCell = "CNominalCapacityCell";
        public static string HNominalCapacityCell = "HNominalCapacityCell";
        public static string HHeightCell = "HHeightCell";
        public static string CHeightCell = "CHeightCell";
        public static string CLengthCell = "CLengthCell";
        public static string IndoorTableRow = "IndoorTableRow";
        public static string ContainerTableCell = "ContainerTableCell";
        public static string CConditionTableCellC = "CConditionTableCellC";
        public static string GroupSystemTable = "GroupSystemTable";
        public static string GroupIndoorTable = "GroupIndoorTable";
    }
}
