/*
 * Lays out a DevExpress report that prints one Detail band per item of the Systems member of a
 * ReportRequests binding source, under a fixed page-header table of column titles. The constructor
 * runs InitializeComponent, which builds every control and subscribes Detail_BeforePrint, so it
 * must run before any printing. On each row, Detail_BeforePrint reads the current ReportSystem and
 * flips the shared _backColorSwitch. It then passes the indoor list and two shades to IndorsTable
 * and replaces the two named background tables with new ones. Those tables take their shared
 * height from HeightDetail and their cell geometry from CreateCell.
 */
#region using directives

using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Vrf.Report.Dto;

#endregion

namespace Vrf.Report.Subreports
{
    /// <summary>
    /// Sub-report bound to the "Systems" member: the Detail band prints once per system, and its
    /// background tables are rebuilt on every row to fit that system's indoor units.
    /// </summary>
    public class CalculationListReport : XtraReport
    {
        /// <summary>
        /// Flipped once per printed system so that consecutive systems swap their two shades.
        /// </summary>
        private bool _backColorSwitch;
        /// <summary>
        /// Created and positioned by InitializeComponent. Code outside it uses Detail, PageHeader
        /// and IndorsTable, and reaches the header table through its Name string instead of through
        /// this field.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRTable xrHeaderTable;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        private DevExpress.XtraReports.UI.XRTableCell xrSystemCell;
        private DevExpress.XtraReports.UI.XRTableCell xrUnitNoCell;
        private DevExpress.XtraReports.UI.XRTableCell xrRoomModelCell;
        private DevExpress.XtraReports.UI.XRTableCell xrActivityCell;
        private DevExpress.XtraReports.UI.XRTableCell xrNCapacityCell;
        private DevExpress.XtraReports.UI.XRTableCell xrCCapacityCell;
        private DevExpress.XtraReports.UI.XRTableCell xrConditionsCell;
        private DevExpress.XtraReports.UI.XRTableCell xrHeaderSubTableCell;
        private DevExpress.XtraReports.UI.XRTable xrHeaderSubtable;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        private DevExpress.XtraReports.UI.XRTableCell xrPipeELengthCell;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow3;
        private DevExpress.XtraReports.UI.XRTableCell xrHESubTableCell;
        private DevExpress.XtraReports.UI.XRTable xrEWSubtable;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow5;
        private DevExpress.XtraReports.UI.XRTableCell xrEq2Cell;
        private DevExpress.XtraReports.UI.XRTableCell xrLengthCell;
        private DevExpress.XtraReports.UI.XRTable xrHESubTable;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow4;
        private DevExpress.XtraReports.UI.XRTableCell xrHeightCell;
        private DevExpress.XtraReports.UI.XRTableCell xrEquivalentCell;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow6;
        private DevExpress.XtraReports.UI.XRTableCell xrEWSubtableCell;
        private DevExpress.XtraReports.UI.XRControlStyle HeaderStyle;
        private DevExpress.XtraReports.UI.XRTable xrDetailSubtable;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow8;
        private DevExpress.XtraReports.UI.XRTableCell xrDUnitNoCell;
        private DevExpress.XtraReports.UI.XRTableCell xrDRoomModelCell;
        private DevExpress.XtraReports.UI.XRTableCell xrDActivityCell;
        private DevExpress.XtraReports.UI.XRTableCell xrDNCapacityCell;
        private DevExpress.XtraReports.UI.XRTableCell xrDCCapacityCell;
        private DevExpress.XtraReports.UI.XRTableCell xrDConditionsCell;
        private DevExpress.XtraReports.UI.XRTableCell xrDEHeightCell;
        private DevExpress.XtraReports.UI.XRTableCell xrDELengthCell;
        private DevExpress.XtraReports.UI.XRTable xrHeatCoolTable;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow9;
        private DevExpress.XtraReports.UI.XRTableCell xrCoolingCell;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow10;
        private DevExpress.XtraReports.UI.XRTableCell xrHeatingCell;
        private DevExpress.XtraReports.UI.XRTable xrDCCapacitySubtable;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow13;
        private DevExpress.XtraReports.UI.XRTableCell xrDCCapacityS1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow14;
        private DevExpress.XtraReports.UI.XRTableCell xrDCCapacityS2;
        private DevExpress.XtraReports.UI.XRTable xrDNCapacitySubtable;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow11;
        private DevExpress.XtraReports.UI.XRTableCell xrDNCapacityS1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow12;
        private DevExpress.XtraReports.UI.XRTableCell xrDNCapacityS2;
        private DevExpress.XtraReports.UI.XRTable xrDConditionsSubtable;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow15;
        private DevExpress.XtraReports.UI.XRTableCell xrDConditionsCellS1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow16;
        private DevExpress.XtraReports.UI.XRTableCell xrDConditionsS2Cell;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Typed to ReportRequests and set as the report's DataSource with DataMember "Systems", so
        /// each Detail pass is one system. xrLabel1 binds its Text to Systems.Name through it. It
        /// is created inside components, so Dispose releases it.
        /// </summary>
        private System.Windows.Forms.BindingSource reportRequestDataSource;
        private DevExpress.XtraReports.UI.XRTableRow InsorTableRow;
        private DevExpress.XtraReports.UI.XRTableCell NumberCell;
        private DevExpress.XtraReports.UI.XRTableCell containerTableCell;
        /// <summary>
        /// Sits at x = 117, 612 wide, beside the 117-wide system column, and its three cells span
        /// 42 + 91 + 479 = 612. Its Indoors and both colour properties start empty and are
        /// reassigned for every system in Detail_BeforePrint.
        /// </summary>
        private Subreports.CapacityConteinerTable IndorsTable;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel3;
        private DevExpress.XtraReports.UI.XRLabel CNominalCapacityCell;
        private DevExpress.XtraReports.UI.XRLabel HNominalCapacityCell;
        private DevExpress.XtraReports.UI.XRLabel CCapacityCell;
        private DevExpress.XtraReports.UI.XRLabel HCapacityCell;
        private DevExpress.XtraReports.UI.XRLabel HConditionTableCell;
        private DevExpress.XtraReports.UI.XRLabel CConditionTableCell;
        private DevExpress.XtraReports.UI.XRLabel CHeightCell;
        private DevExpress.XtraReports.UI.XRLabel xrLabel6;
        private DevExpress.XtraReports.UI.XRLabel xrLabel5;
        private DevExpress.XtraReports.UI.XRLabel HHeightCell;
        private DevExpress.XtraReports.UI.XRLabel xrLabel8;
        private DevExpress.XtraReports.UI.XRLabel xrLabel7;
        private DevExpress.XtraReports.UI.XRLabel xrLabel4;
        protected XRTableCell ModelCell;
        private XRLabel CConditionTableCellC;

        /// <summary>
        /// InitializeComponent must run here, since it both creates the controls and hooks
        /// Detail_BeforePrint to the Detail band.
        /// </summary>
        public CalculationListReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Always the opposite of BackColorAlter. The first printed system gets Sources.MainColor,
        /// because the switch is flipped before it is read.
        /// </summary>
        private Color BackColorMain
        {
            get { return _backColorSwitch ? Sources.MainColor : Sources.AlterColor; }
        }

        /// <summary>
        /// Worked through: for the first system the switch becomes true, so Main is
        /// Sources.MainColor and Alter is Sources.AlterColor. For the second system it becomes
        /// false and the two swap.
        /// </summary>
        private Color BackColorAlter
        {
            get { return _backColorSwitch ? Sources.AlterColor : Sources.MainColor; }
        }

        /// <summary>
        /// Rows that are not a ReportSystem, or whose Indoors is null, change nothing. The switch
        /// is not flipped and the previous row's background tables stay in the band.
        /// </summary>
        private void Detail_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // GetCurrentRow yields the Systems item for this pass. The as-cast turns any other
            // type into null, which the check below then skips.
            var system = GetCurrentRow() as ReportSystem;
            if (system != null && (system.Indoors != null))
            {
                // Must be flipped before the colours are read below, or every system would get the
                // previous system's shades.
                _backColorSwitch = !_backColorSwitch;

                // The indoor list and both shades are handed to IndorsTable, which colours its own
                // rows with them.
                IndorsTable.Indoors = system.Indoors;
                // Read after the flip, so IndorsTable and the indoor background table built below,
                // which also reads BackColorMain, get the same main shade for this system.
                IndorsTable.BackColorAlter = BackColorAlter;
                IndorsTable.BackColorMain = BackColorMain;

                // The header table is looked up by its Name string, so renaming it in the designer
                // breaks this line and CreateBackGroundSystemTable.
                Detail.BackColor = PageHeader.Controls["xrHeaderTable"].BackColor;

                // The same Detail band is reused for every system, so the tables added for the
                // previous row are removed first. Otherwise they would pile up.
                RemoveTableByName(CellNames.GroupSystemTable);
                RemoveTableByName(CellNames.GroupIndoorTable);

                // Both tables share one height from HeightDetail, so the system column and the
                // indoor area end at the same line.
                XRTable simpleTableSystem = CreateBackGroundSystemTable(system.Indoors.Count);
                XRTable simpleTableIndoor = CreateBackGroundIndoorTable(system.Indoors.Count);
                // Both tables are added at y = 0 and cover x 0 to 117 and 117 to 729, so they do
                // not overlap. Their CellNames names let RemoveTableByName find them when the next
                // system prints.
                Detail.Controls.AddRange(new XRTable[] {simpleTableIndoor, simpleTableSystem});
            }
        }

        /// <summary>
        /// Looks the control up by Name in the Detail band. For the first system printed nothing by
        /// that name exists yet, so the null check makes the call do nothing.
        /// </summary>
        private void RemoveTableByName(string tableName)
        {
            var deleteTable = Detail.Controls[tableName];
            if (deleteTable != null)
            {
                Detail.Controls.Remove(deleteTable);
            }
        }

        /// <summary>
        /// Width 117 matches the header's System column, so this background sits exactly under it,
        /// left of IndorsTable at x = 117.
        /// </summary>
        private XRTable CreateBackGroundSystemTable(int countIndoors)
        {
            // Copies the header table's back colour so the system column matches the header. The
            // top border is left off, leaving the line under the header to the header table's own
            // bottom border. UseBorders and UseBackColor set to false let the table's own values
            // win over inherited style.
            var simpleTable = new XRTable
                                  {
                                      BackColor = PageHeader.Controls["xrHeaderTable"].BackColor,
                                      Location = new Point(0, 0),
                                      Name = CellNames.GroupSystemTable,
                                      Borders = BorderSide.All & ~BorderSide.Top,
                                      ParentStyleUsing = {UseBorders = false, UseBackColor = false}
                                  };
            // One row with one empty cell, so the table only draws a coloured, bordered block with
            // no text.
            var xrTableRow1 = new XRTableRow();
            var xrTableCell1 = new XRTableCell();
            xrTableRow1.Cells.Add(xrTableCell1);
            simpleTable.Rows.AddRange(new[] {xrTableRow1});
            // Example: 3 indoor units give a 117 x 156 block.
            simpleTable.Size = new Size(117, HeightDetail(countIndoors));
            return simpleTable;
        }

        /// <summary>
        /// Uses 52 per indoor unit, with 116 as the floor for 0 to 2 units. For example, 3 units
        /// give 156 and 5 give 260.
        /// </summary>
        private int HeightDetail(int countIndoors)
        {
            return Math.Max(116, 52 * countIndoors);
        }

        /// <summary>
        /// Starts at x = 117 with width 612, which equals IndorsTable's width. 117 + 612 = 729, the
        /// header table's width.
        /// </summary>
        private XRTable CreateBackGroundIndoorTable(int countIndoors)
        {
            // Computed once and used for both the cell and the table, so the two stay the same
            // height.
            int height = HeightDetail(countIndoors);
            // BackColorMain here returns the same value just handed to IndorsTable, since the
            // switch is not touched between the two reads.
            var simpleTable = new XRTable
                                  {
                                      BackColor = BackColorMain,
                                      Location = new Point(117, 0),
                                      Name = CellNames.GroupIndoorTable,
                                      ParentStyleUsing = {UseBackColor = false},
                                  };
            var xrTableRow1 = new XRTableRow();
            int locationX = 0;
            // locationX starts at 0 and comes back as 612. It then sets both the row and table
            // widths.
            XRTableCell xrTableCell1 = CreateCell(612, height, ref locationX);
            xrTableRow1.Cells.AddRange(new[] {xrTableCell1});
            xrTableRow1.Size = new Size(locationX, 50);
            simpleTable.Rows.AddRange(new[] {xrTableRow1});
            // For 3 units this gives 612 x 156. For 1 unit the floor in HeightDetail gives 612 x
            // 116.
            simpleTable.Size = new Size(locationX, height);
            return simpleTable;
        }

        /// <summary>
        /// Places the cell at locationX and advances locationX by width, so repeated calls lay
        /// cells left to right without gaps. Example: widths 42 and 91 put the second cell at 42
        /// and leave locationX at 133. The left border is left off so it does not double the right
        /// border of the neighbouring column.
        /// </summary>
        private static XRTableCell CreateCell(int width, int height, ref int locationX)
        {
            var xrTableCell = new XRTableCell
                                  {
                                      Borders = BorderSide.All & ~BorderSide.Left,
                                      Location = new Point(locationX, 0),
                                      Padding = new PaddingInfo(2, 2, 0, 0, 100F),
                                      ParentStyleUsing = {UseBorders = false},
                                      Size = new Size(width, height),
                                  };
            locationX = locationX + width;
            return xrTableCell;
        }

        /// <summary>
        /// components holds the BindingSource created with it, so disposing components releases
        /// that data source before the base report disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout. Detail holds xrLabel1, bound to Systems.Name, three more
        /// 115-wide labels stacked at y 25, 50 and 75, and IndorsTable. PageHeader holds the 729 x
        /// 108 xrHeaderTable with its nested Height, Equiv. and Length subtables, and PageFooter is
        /// 0 high. The report binds to Systems on an A4Extra page 929 x 1268. BeginInit and EndInit
        /// bracket the tables and the data source, so each one defers its initialization until all
        /// of its properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.IndorsTable = new Vrf.Report.Subreports.CapacityConteinerTable();
            this.InsorTableRow = new DevExpress.XtraReports.UI.XRTableRow();
            this.NumberCell = new DevExpress.XtraReports.UI.XRTableCell();
            this.ModelCell = new DevExpress.XtraReports.UI.XRTableCell();
            this.containerTableCell = new DevExpress.XtraReports.UI.XRTableCell();
            this.CConditionTableCellC = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.CNominalCapacityCell = new DevExpress.XtraReports.UI.XRLabel();
            this.CCapacityCell = new DevExpress.XtraReports.UI.XRLabel();
            this.CConditionTableCell = new DevExpress.XtraReports.UI.XRLabel();
            this.CHeightCell = new DevExpress.XtraReports.UI.XRLabel();
            this.HHeightCell = new DevExpress.XtraReports.UI.XRLabel();
            this.HNominalCapacityCell = new DevExpress.XtraReports.UI.XRLabel();
            this.HCapacityCell = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.HConditionTableCell = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.reportRequestDataSource = new System.Windows.Forms.BindingSource(this.components);
            this.xrHeaderTable = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrSystemCell = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrUnitNoCell = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrRoomModelCell = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrActivityCell = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrNCapacityCell = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrCCapacityCell = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrConditionsCell = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrHeaderSubTableCell = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrHeaderSubtable = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrPipeELengthCell = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrHESubTableCell = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrHESubTable = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow4 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrHeightCell = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrEquivalentCell = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow6 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrEWSubtableCell = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrEWSubtable = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow5 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrEq2Cell = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrLengthCell = new DevExpress.XtraReports.UI.XRTableCell();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.HeaderStyle = new DevExpress.XtraReports.UI.XRControlStyle();
            this.xrDetailSubtable = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow8 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrDUnitNoCell = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrDRoomModelCell = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrDActivityCell = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrHeatCoolTable = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow9 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrCoolingCell = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow10 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrHeatingCell = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrDNCapacityCell = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrDNCapacitySubtable = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow11 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrDNCapacityS1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow12 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrDNCapacityS2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrDCCapacityCell = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrDCCapacitySubtable = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow13 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrDCCapacityS1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow14 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrDCCapacityS2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrDConditionsCell = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrDConditionsSubtable = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow15 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrDConditionsCellS1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow16 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrDConditionsS2Cell = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrDEHeightCell = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrDELengthCell = new DevExpress.XtraReports.UI.XRTableCell();
            ((System.ComponentModel.ISupportInitialize)(this.IndorsTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportRequestDataSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrHeaderTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrHeaderSubtable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrHESubTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrEWSubtable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrDetailSubtable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrHeatCoolTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrDNCapacitySubtable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrDCCapacitySubtable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrDConditionsSubtable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.BackColor = System.Drawing.Color.Empty;
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel8,
            this.xrLabel7,
            this.xrLabel4,
            this.IndorsTable,
            this.xrLabel1});
            this.Detail.Height = 117;
            this.Detail.Name = "Detail";
            this.Detail.ParentStyleUsing.UseBackColor = false;
            this.Detail.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.Detail_BeforePrint);
            // 
            // xrLabel8
            // 
            this.xrLabel8.Location = new System.Drawing.Point(1, 75);
            this.xrLabel8.Name = "xrLabel8";
            this.xrLabel8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel8.ParentStyleUsing.UseBorders = false;
            this.xrLabel8.Size = new System.Drawing.Size(115, 25);
            this.xrLabel8.Text = "xrLabel4";
            // 
            // xrLabel7
            // 
            this.xrLabel7.Location = new System.Drawing.Point(1, 50);
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel7.ParentStyleUsing.UseBorders = false;
            this.xrLabel7.Size = new System.Drawing.Size(115, 25);
            this.xrLabel7.Text = "xrLabel4";
            // 
            // xrLabel4
            // 
            this.xrLabel4.Location = new System.Drawing.Point(1, 25);
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel4.ParentStyleUsing.UseBorders = false;
            this.xrLabel4.Size = new System.Drawing.Size(115, 25);
            this.xrLabel4.Text = "xrLabel4";
            // 
            // IndorsTable
            // 
            this.IndorsTable.BackColorAlter = System.Drawing.Color.Empty;
            this.IndorsTable.BackColorMain = System.Drawing.Color.Empty;
            this.IndorsTable.Indoors = null;
            this.IndorsTable.Location = new System.Drawing.Point(117, 0);
            this.IndorsTable.Name = "IndorsTable";
            this.IndorsTable.ParentStyleUsing.UseBorders = false;
            this.IndorsTable.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.InsorTableRow});
            this.IndorsTable.Size = new System.Drawing.Size(612, 50);
            // 
            // InsorTableRow
            // 
            this.InsorTableRow.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.NumberCell,
            this.ModelCell,
            this.containerTableCell});
            this.InsorTableRow.Name = "InsorTableRow";
            this.InsorTableRow.Size = new System.Drawing.Size(612, 50);
            // 
            // NumberCell
            // 
            this.NumberCell.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom));
            this.NumberCell.Location = new System.Drawing.Point(0, 0);
            this.NumberCell.Name = "NumberCell";
            this.NumberCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.NumberCell.ParentStyleUsing.UseBorders = false;
            this.NumberCell.ParentStyleUsing.UseBorderWidth = false;
            this.NumberCell.Size = new System.Drawing.Size(42, 50);
            this.NumberCell.Text = "NumberCell";
            // 
            // ModelCell
            // 
            this.ModelCell.Borders = ((DevExpress.XtraPrinting.BorderSide)(DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom));
            this.ModelCell.Location = new System.Drawing.Point(42, 0);
            this.ModelCell.Name = "ModelCell";
            this.ModelCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.ModelCell.ParentStyleUsing.UseBorders = false;
            this.ModelCell.Size = new System.Drawing.Size(91, 50);
            this.ModelCell.Text = "ModelCell";
            // 
            // containerTableCell
            // 
            this.containerTableCell.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.CConditionTableCellC,
            this.xrLabel2,
            this.xrLabel3,
            this.CNominalCapacityCell,
            this.CCapacityCell,
            this.CConditionTableCell,
            this.CHeightCell,
            this.HHeightCell,
            this.HNominalCapacityCell,
            this.HCapacityCell,
            this.xrLabel5,
            this.xrLabel6,
            this.HConditionTableCell});
            this.containerTableCell.Location = new System.Drawing.Point(133, 0);
            this.containerTableCell.Name = "containerTableCell";
            this.containerTableCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.containerTableCell.Size = new System.Drawing.Size(479, 50);
            // 
            // CConditionTableCellC
            // 
            this.CConditionTableCellC.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.CConditionTableCellC.Location = new System.Drawing.Point(250, 0);
            this.CConditionTableCellC.Name = "CConditionTableCellC";
            this.CConditionTableCellC.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.CConditionTableCellC.ParentStyleUsing.UseBorders = false;
            this.CConditionTableCellC.ParentStyleUsing.UseFont = false;
            this.CConditionTableCellC.Size = new System.Drawing.Size(41, 25);
            this.CConditionTableCellC.Text = "CCapacityCell";
            // 
            // xrLabel2
            // 
            this.xrLabel2.BackColor = System.Drawing.Color.Gainsboro;
            this.xrLabel2.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.xrLabel2.Location = new System.Drawing.Point(0, 0);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(4, 4, 2, 2, 100F);
            this.xrLabel2.ParentStyleUsing.UseBackColor = false;
            this.xrLabel2.ParentStyleUsing.UseBorders = false;
            this.xrLabel2.Size = new System.Drawing.Size(66, 25);
            this.xrLabel2.Text = "Cooling";
            // 
            // xrLabel3
            // 
            this.xrLabel3.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.xrLabel3.Location = new System.Drawing.Point(0, 25);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(4, 4, 4, 4, 100F);
            this.xrLabel3.ParentStyleUsing.UseBorders = false;
            this.xrLabel3.Size = new System.Drawing.Size(66, 25);
            this.xrLabel3.Text = "Heating";
            // 
            // CNominalCapacityCell
            // 
            this.CNominalCapacityCell.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.CNominalCapacityCell.Location = new System.Drawing.Point(75, 0);
            this.CNominalCapacityCell.Name = "CNominalCapacityCell";
            this.CNominalCapacityCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.CNominalCapacityCell.ParentStyleUsing.UseBorders = false;
            this.CNominalCapacityCell.Size = new System.Drawing.Size(75, 25);
            this.CNominalCapacityCell.Text = "CNominalCapacityCell";
            // 
            // CCapacityCell
            // 
            this.CCapacityCell.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.CCapacityCell.Location = new System.Drawing.Point(157, 0);
            this.CCapacityCell.Name = "CCapacityCell";
            this.CCapacityCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.CCapacityCell.ParentStyleUsing.UseBorders = false;
            this.CCapacityCell.Size = new System.Drawing.Size(92, 25);
            this.CCapacityCell.Text = "CCapacityCell";
            // 
            // CConditionTableCell
            // 
            this.CConditionTableCell.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.CConditionTableCell.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.CConditionTableCell.Location = new System.Drawing.Point(292, 0);
            this.CConditionTableCell.Name = "CConditionTableCell";
            this.CConditionTableCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.CConditionTableCell.ParentStyleUsing.UseBorders = false;
            this.CConditionTableCell.ParentStyleUsing.UseFont = false;
            this.CConditionTableCell.Size = new System.Drawing.Size(41, 25);
            this.CConditionTableCell.Text = "CCapacityCell";
            // 
            // CHeightCell
            // 
            this.CHeightCell.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.CHeightCell.Location = new System.Drawing.Point(342, 0);
            this.CHeightCell.Name = "CHeightCell";
            this.CHeightCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.CHeightCell.ParentStyleUsing.UseBorders = false;
            this.CHeightCell.Size = new System.Drawing.Size(64, 25);
            this.CHeightCell.Text = "CCapacityCell";
            // 
            // HHeightCell
            // 
            this.HHeightCell.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.HHeightCell.Location = new System.Drawing.Point(408, 0);
            this.HHeightCell.Name = "HHeightCell";
            this.HHeightCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.HHeightCell.ParentStyleUsing.UseBorders = false;
            this.HHeightCell.Size = new System.Drawing.Size(70, 25);
            this.HHeightCell.Text = "CCapacityCell";
            // 
            // HNominalCapacityCell
            // 
            this.HNominalCapacityCell.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.HNominalCapacityCell.Location = new System.Drawing.Point(75, 25);
            this.HNominalCapacityCell.Name = "HNominalCapacityCell";
            this.HNominalCapacityCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.HNominalCapacityCell.ParentStyleUsing.UseBorders = false;
            this.HNominalCapacityCell.Size = new System.Drawing.Size(75, 25);
            this.HNominalCapacityCell.Text = "CNominalCapacityCell";
            // 
            // HCapacityCell
            // 
            this.HCapacityCell.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.HCapacityCell.Location = new System.Drawing.Point(157, 25);
            this.HCapacityCell.Name = "HCapacityCell";
            this.HCapacityCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.HCapacityCell.ParentStyleUsing.UseBorders = false;
            this.HCapacityCell.Size = new System.Drawing.Size(92, 25);
            this.HCapacityCell.Text = "xrLabel4";
            // 
            // xrLabel5
            // 
            this.xrLabel5.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.xrLabel5.Location = new System.Drawing.Point(408, 25);
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel5.ParentStyleUsing.UseBorders = false;
            this.xrLabel5.Size = new System.Drawing.Size(70, 25);
            this.xrLabel5.Text = "CCapacityCell";
            // 
            // xrLabel6
            // 
            this.xrLabel6.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.xrLabel6.Location = new System.Drawing.Point(342, 25);
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel6.ParentStyleUsing.UseBorders = false;
            this.xrLabel6.Size = new System.Drawing.Size(64, 25);
            this.xrLabel6.Text = "CCapacityCell";
            // 
            // HConditionTableCell
            // 
            this.HConditionTableCell.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.HConditionTableCell.Location = new System.Drawing.Point(250, 25);
            this.HConditionTableCell.Name = "HConditionTableCell";
            this.HConditionTableCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.HConditionTableCell.ParentStyleUsing.UseBorders = false;
            this.HConditionTableCell.Size = new System.Drawing.Size(83, 25);
            this.HConditionTableCell.Text = "CCapacityCell";
            // 
            // xrLabel1
            // 
            this.xrLabel1.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel1.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.reportRequestDataSource, "Systems.Name", "")});
            this.xrLabel1.Location = new System.Drawing.Point(1, 0);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.ParentStyleUsing.UseBorders = false;
            this.xrLabel1.Size = new System.Drawing.Size(115, 25);
            this.xrLabel1.Text = "xrLabel1";
            // 
            // reportRequestDataSource
            // 
            this.reportRequestDataSource.DataSource = typeof(Vrf.Report.Dto.ReportRequests);
            this.reportRequestDataSource.Position = 0;
            // 
            // xrHeaderTable
            // 
            this.xrHeaderTable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(229)))), ((int)(((byte)(241)))));
            this.xrHeaderTable.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrHeaderTable.Location = new System.Drawing.Point(0, 0);
            this.xrHeaderTable.Name = "xrHeaderTable";
            this.xrHeaderTable.ParentStyleUsing.UseBackColor = false;
            this.xrHeaderTable.ParentStyleUsing.UseBorders = false;
            this.xrHeaderTable.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow2});
            this.xrHeaderTable.Size = new System.Drawing.Size(729, 108);
            this.xrHeaderTable.StyleName = "HeaderStyle";
            this.xrHeaderTable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrSystemCell,
            this.xrUnitNoCell,
            this.xrRoomModelCell,
            this.xrActivityCell,
            this.xrNCapacityCell,
            this.xrCCapacityCell,
            this.xrConditionsCell,
            this.xrHeaderSubTableCell});
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Size = new System.Drawing.Size(729, 108);
            // 
            // xrSystemCell
            // 
            this.xrSystemCell.BackColor = System.Drawing.Color.Empty;
            this.xrSystemCell.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrSystemCell.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.xrSystemCell.Location = new System.Drawing.Point(0, 0);
            this.xrSystemCell.Name = "xrSystemCell";
            this.xrSystemCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSystemCell.ParentStyleUsing.UseBorders = false;
            this.xrSystemCell.ParentStyleUsing.UseFont = false;
            this.xrSystemCell.Size = new System.Drawing.Size(117, 108);
            this.xrSystemCell.Text = "System";
            this.xrSystemCell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrUnitNoCell
            // 
            this.xrUnitNoCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(229)))), ((int)(((byte)(241)))));
            this.xrUnitNoCell.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom));
            this.xrUnitNoCell.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.xrUnitNoCell.Location = new System.Drawing.Point(117, 0);
            this.xrUnitNoCell.Multiline = true;
            this.xrUnitNoCell.Name = "xrUnitNoCell";
            this.xrUnitNoCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrUnitNoCell.ParentStyleUsing.UseBackColor = false;
            this.xrUnitNoCell.ParentStyleUsing.UseBorders = false;
            this.xrUnitNoCell.ParentStyleUsing.UseFont = false;
            this.xrUnitNoCell.Size = new System.Drawing.Size(42, 108);
            this.xrUnitNoCell.Text = "Unit No\r\n";
            this.xrUnitNoCell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrRoomModelCell
            // 
            this.xrRoomModelCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(229)))), ((int)(((byte)(241)))));
            this.xrRoomModelCell.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom));
            this.xrRoomModelCell.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.xrRoomModelCell.Location = new System.Drawing.Point(159, 0);
            this.xrRoomModelCell.Name = "xrRoomModelCell";
            this.xrRoomModelCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrRoomModelCell.ParentStyleUsing.UseBackColor = false;
            this.xrRoomModelCell.ParentStyleUsing.UseBorders = false;
            this.xrRoomModelCell.ParentStyleUsing.UseFont = false;
            this.xrRoomModelCell.Size = new System.Drawing.Size(92, 108);
            this.xrRoomModelCell.Text = "RoomModel/Model";
            this.xrRoomModelCell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrActivityCell
            // 
            this.xrActivityCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(229)))), ((int)(((byte)(241)))));
            this.xrActivityCell.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom));
            this.xrActivityCell.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.xrActivityCell.Location = new System.Drawing.Point(251, 0);
            this.xrActivityCell.Name = "xrActivityCell";
            this.xrActivityCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrActivityCell.ParentStyleUsing.UseBackColor = false;
            this.xrActivityCell.ParentStyleUsing.UseBorders = false;
            this.xrActivityCell.ParentStyleUsing.UseFont = false;
            this.xrActivityCell.Size = new System.Drawing.Size(66, 108);
            this.xrActivityCell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrNCapacityCell
            // 
            this.xrNCapacityCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(229)))), ((int)(((byte)(241)))));
            this.xrNCapacityCell.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom));
            this.xrNCapacityCell.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.xrNCapacityCell.Location = new System.Drawing.Point(317, 0);
            this.xrNCapacityCell.Name = "xrNCapacityCell";
            this.xrNCapacityCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrNCapacityCell.ParentStyleUsing.UseBackColor = false;
            this.xrNCapacityCell.ParentStyleUsing.UseBorders = false;
            this.xrNCapacityCell.ParentStyleUsing.UseFont = false;
            this.xrNCapacityCell.Size = new System.Drawing.Size(83, 108);
            this.xrNCapacityCell.Text = "Nominal Capacity (kW)";
            this.xrNCapacityCell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrCCapacityCell
            // 
            this.xrCCapacityCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(229)))), ((int)(((byte)(241)))));
            this.xrCCapacityCell.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom));
            this.xrCCapacityCell.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.xrCCapacityCell.Location = new System.Drawing.Point(400, 0);
            this.xrCCapacityCell.Name = "xrCCapacityCell";
            this.xrCCapacityCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrCCapacityCell.ParentStyleUsing.UseBackColor = false;
            this.xrCCapacityCell.ParentStyleUsing.UseBorders = false;
            this.xrCCapacityCell.ParentStyleUsing.UseFont = false;
            this.xrCCapacityCell.Size = new System.Drawing.Size(100, 108);
            this.xrCCapacityCell.Text = "Corrected Capacity";
            this.xrCCapacityCell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrConditionsCell
            // 
            this.xrConditionsCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(229)))), ((int)(((byte)(241)))));
            this.xrConditionsCell.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom));
            this.xrConditionsCell.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.xrConditionsCell.Location = new System.Drawing.Point(500, 0);
            this.xrConditionsCell.Name = "xrConditionsCell";
            this.xrConditionsCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrConditionsCell.ParentStyleUsing.UseBackColor = false;
            this.xrConditionsCell.ParentStyleUsing.UseBorders = false;
            this.xrConditionsCell.ParentStyleUsing.UseFont = false;
            this.xrConditionsCell.Size = new System.Drawing.Size(83, 108);
            this.xrConditionsCell.Text = "Conditions";
            this.xrConditionsCell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrHeaderSubTableCell
            // 
            this.xrHeaderSubTableCell.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrHeaderSubtable});
            this.xrHeaderSubTableCell.Location = new System.Drawing.Point(583, 0);
            this.xrHeaderSubTableCell.Name = "xrHeaderSubTableCell";
            this.xrHeaderSubTableCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrHeaderSubTableCell.ParentStyleUsing.UseBorders = false;
            this.xrHeaderSubTableCell.Size = new System.Drawing.Size(146, 108);
            // 
            // xrHeaderSubtable
            // 
            this.xrHeaderSubtable.Location = new System.Drawing.Point(0, 0);
            this.xrHeaderSubtable.Name = "xrHeaderSubtable";
            this.xrHeaderSubtable.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow1,
            this.xrTableRow3,
            this.xrTableRow6});
            this.xrHeaderSubtable.Size = new System.Drawing.Size(146, 108);
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrPipeELengthCell});
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Size = new System.Drawing.Size(146, 42);
            // 
            // xrPipeELengthCell
            // 
            this.xrPipeELengthCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(229)))), ((int)(((byte)(241)))));
            this.xrPipeELengthCell.Borders = ((DevExpress.XtraPrinting.BorderSide)(DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right));
            this.xrPipeELengthCell.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.xrPipeELengthCell.Location = new System.Drawing.Point(0, 0);
            this.xrPipeELengthCell.Name = "xrPipeELengthCell";
            this.xrPipeELengthCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPipeELengthCell.ParentStyleUsing.UseBackColor = false;
            this.xrPipeELengthCell.ParentStyleUsing.UseBorders = false;
            this.xrPipeELengthCell.ParentStyleUsing.UseFont = false;
            this.xrPipeELengthCell.Size = new System.Drawing.Size(146, 42);
            this.xrPipeELengthCell.Text = "Pipe Length & Equivalent Length (m)";
            this.xrPipeELengthCell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTableRow3
            // 
            this.xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrHESubTableCell});
            this.xrTableRow3.Name = "xrTableRow3";
            this.xrTableRow3.Size = new System.Drawing.Size(146, 33);
            // 
            // xrHESubTableCell
            // 
            this.xrHESubTableCell.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.xrHESubTableCell.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrHESubTable});
            this.xrHESubTableCell.Location = new System.Drawing.Point(0, 0);
            this.xrHESubTableCell.Name = "xrHESubTableCell";
            this.xrHESubTableCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrHESubTableCell.ParentStyleUsing.UseBorders = false;
            this.xrHESubTableCell.Size = new System.Drawing.Size(146, 33);
            this.xrHESubTableCell.Text = "xrHESubTableCell";
            // 
            // xrHESubTable
            // 
            this.xrHESubTable.Location = new System.Drawing.Point(0, 0);
            this.xrHESubTable.Name = "xrHESubTable";
            this.xrHESubTable.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow4});
            this.xrHESubTable.Size = new System.Drawing.Size(145, 33);
            // 
            // xrTableRow4
            // 
            this.xrTableRow4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrHeightCell,
            this.xrEquivalentCell});
            this.xrTableRow4.Name = "xrTableRow4";
            this.xrTableRow4.Size = new System.Drawing.Size(145, 33);
            this.xrTableRow4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrHeightCell
            // 
            this.xrHeightCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(229)))), ((int)(((byte)(241)))));
            this.xrHeightCell.Borders = ((DevExpress.XtraPrinting.BorderSide)(DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right));
            this.xrHeightCell.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.xrHeightCell.Location = new System.Drawing.Point(0, 0);
            this.xrHeightCell.Name = "xrHeightCell";
            this.xrHeightCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrHeightCell.ParentStyleUsing.UseBackColor = false;
            this.xrHeightCell.ParentStyleUsing.UseBorders = false;
            this.xrHeightCell.ParentStyleUsing.UseFont = false;
            this.xrHeightCell.Size = new System.Drawing.Size(72, 33);
            this.xrHeightCell.Text = "Height";
            this.xrHeightCell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrEquivalentCell
            // 
            this.xrEquivalentCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(229)))), ((int)(((byte)(241)))));
            this.xrEquivalentCell.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrEquivalentCell.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.xrEquivalentCell.Location = new System.Drawing.Point(72, 0);
            this.xrEquivalentCell.Name = "xrEquivalentCell";
            this.xrEquivalentCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrEquivalentCell.ParentStyleUsing.UseBackColor = false;
            this.xrEquivalentCell.ParentStyleUsing.UseBorders = false;
            this.xrEquivalentCell.ParentStyleUsing.UseFont = false;
            this.xrEquivalentCell.Size = new System.Drawing.Size(73, 33);
            this.xrEquivalentCell.Text = "Equiv.";
            this.xrEquivalentCell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTableRow6
            // 
            this.xrTableRow6.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrEWSubtableCell});
            this.xrTableRow6.Name = "xrTableRow6";
            this.xrTableRow6.Size = new System.Drawing.Size(146, 33);
            // 
            // xrEWSubtableCell
            // 
            this.xrEWSubtableCell.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.xrEWSubtableCell.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrEWSubtable});
            this.xrEWSubtableCell.Location = new System.Drawing.Point(0, 0);
            this.xrEWSubtableCell.Name = "xrEWSubtableCell";
            this.xrEWSubtableCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrEWSubtableCell.ParentStyleUsing.UseBorders = false;
            this.xrEWSubtableCell.Size = new System.Drawing.Size(146, 33);
            this.xrEWSubtableCell.Text = "xrEWSubtableCell";
            // 
            // xrEWSubtable
            // 
            this.xrEWSubtable.Location = new System.Drawing.Point(0, 0);
            this.xrEWSubtable.Name = "xrEWSubtable";
            this.xrEWSubtable.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow5});
            this.xrEWSubtable.Size = new System.Drawing.Size(145, 33);
            // 
            // xrTableRow5
            // 
            this.xrTableRow5.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrEq2Cell,
            this.xrLengthCell});
            this.xrTableRow5.Name = "xrTableRow5";
            this.xrTableRow5.Size = new System.Drawing.Size(145, 33);
            // 
            // xrEq2Cell
            // 
            this.xrEq2Cell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(229)))), ((int)(((byte)(241)))));
            this.xrEq2Cell.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom));
            this.xrEq2Cell.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.xrEq2Cell.Location = new System.Drawing.Point(0, 0);
            this.xrEq2Cell.Name = "xrEq2Cell";
            this.xrEq2Cell.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrEq2Cell.ParentStyleUsing.UseBackColor = false;
            this.xrEq2Cell.ParentStyleUsing.UseBorders = false;
            this.xrEq2Cell.ParentStyleUsing.UseFont = false;
            this.xrEq2Cell.Size = new System.Drawing.Size(72, 33);
            this.xrEq2Cell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLengthCell
            // 
            this.xrLengthCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(229)))), ((int)(((byte)(241)))));
            this.xrLengthCell.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrLengthCell.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.xrLengthCell.Location = new System.Drawing.Point(72, 0);
            this.xrLengthCell.Name = "xrLengthCell";
            this.xrLengthCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLengthCell.ParentStyleUsing.UseBackColor = false;
            this.xrLengthCell.ParentStyleUsing.UseBorders = false;
            this.xrLengthCell.ParentStyleUsing.UseFont = false;
            this.xrLengthCell.Size = new System.Drawing.Size(73, 33);
            this.xrLengthCell.Text = "Length";
            this.xrLengthCell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrHeaderTable});
            this.PageHeader.Height = 108;
            this.PageHeader.Name = "PageHeader";
            // 
            // PageFooter
            // 
            this.PageFooter.Height = 0;
            this.PageFooter.Name = "PageFooter";
            // 
            // HeaderStyle
            // 
            this.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(229)))), ((int)(((byte)(241)))));
            this.HeaderStyle.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.HeaderStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(89)))), ((int)(((byte)(89)))));
            this.HeaderStyle.Name = "HeaderStyle";
            this.HeaderStyle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrDetailSubtable
            // 
            this.xrDetailSubtable.Location = new System.Drawing.Point(0, 0);
            this.xrDetailSubtable.Name = "xrDetailSubtable";
            this.xrDetailSubtable.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow8});
            this.xrDetailSubtable.Size = new System.Drawing.Size(617, 50);
            // 
            // xrTableRow8
            // 
            this.xrTableRow8.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrDUnitNoCell,
            this.xrDRoomModelCell,
            this.xrDActivityCell,
            this.xrDNCapacityCell,
            this.xrDCCapacityCell,
            this.xrDConditionsCell,
            this.xrDEHeightCell,
            this.xrDELengthCell});
            this.xrTableRow8.Name = "xrTableRow8";
            this.xrTableRow8.Size = new System.Drawing.Size(617, 50);
            // 
            // xrDUnitNoCell
            // 
            this.xrDUnitNoCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.xrDUnitNoCell.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.xrDUnitNoCell.Location = new System.Drawing.Point(0, 0);
            this.xrDUnitNoCell.Name = "xrDUnitNoCell";
            this.xrDUnitNoCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.xrDUnitNoCell.ParentStyleUsing.UseBackColor = false;
            this.xrDUnitNoCell.ParentStyleUsing.UseFont = false;
            this.xrDUnitNoCell.Size = new System.Drawing.Size(43, 50);
            this.xrDUnitNoCell.Text = "1";
            this.xrDUnitNoCell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrDRoomModelCell
            // 
            this.xrDRoomModelCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.xrDRoomModelCell.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.xrDRoomModelCell.Location = new System.Drawing.Point(43, 0);
            this.xrDRoomModelCell.Name = "xrDRoomModelCell";
            this.xrDRoomModelCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.xrDRoomModelCell.ParentStyleUsing.UseBackColor = false;
            this.xrDRoomModelCell.ParentStyleUsing.UseFont = false;
            this.xrDRoomModelCell.Size = new System.Drawing.Size(91, 50);
            this.xrDRoomModelCell.Text = "S-22MK1E5";
            this.xrDRoomModelCell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrDActivityCell
            // 
            this.xrDActivityCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.xrDActivityCell.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrHeatCoolTable});
            this.xrDActivityCell.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.xrDActivityCell.Location = new System.Drawing.Point(134, 0);
            this.xrDActivityCell.Name = "xrDActivityCell";
            this.xrDActivityCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.xrDActivityCell.ParentStyleUsing.UseBackColor = false;
            this.xrDActivityCell.ParentStyleUsing.UseFont = false;
            this.xrDActivityCell.Size = new System.Drawing.Size(67, 50);
            this.xrDActivityCell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrHeatCoolTable
            // 
            this.xrHeatCoolTable.Location = new System.Drawing.Point(0, 0);
            this.xrHeatCoolTable.Name = "xrHeatCoolTable";
            this.xrHeatCoolTable.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow9,
            this.xrTableRow10});
            this.xrHeatCoolTable.Size = new System.Drawing.Size(67, 50);
            // 
            // xrTableRow9
            // 
            this.xrTableRow9.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrCoolingCell});
            this.xrTableRow9.Name = "xrTableRow9";
            this.xrTableRow9.Size = new System.Drawing.Size(67, 25);
            // 
            // xrCoolingCell
            // 
            this.xrCoolingCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.xrCoolingCell.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.xrCoolingCell.Location = new System.Drawing.Point(0, 0);
            this.xrCoolingCell.Name = "xrCoolingCell";
            this.xrCoolingCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.xrCoolingCell.ParentStyleUsing.UseBackColor = false;
            this.xrCoolingCell.ParentStyleUsing.UseFont = false;
            this.xrCoolingCell.Size = new System.Drawing.Size(67, 25);
            this.xrCoolingCell.Text = "Cooling";
            this.xrCoolingCell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTableRow10
            // 
            this.xrTableRow10.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrHeatingCell});
            this.xrTableRow10.Name = "xrTableRow10";
            this.xrTableRow10.Size = new System.Drawing.Size(67, 25);
            // 
            // xrHeatingCell
            // 
            this.xrHeatingCell.BackColor = System.Drawing.Color.White;
            this.xrHeatingCell.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.xrHeatingCell.Location = new System.Drawing.Point(0, 0);
            this.xrHeatingCell.Name = "xrHeatingCell";
            this.xrHeatingCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.xrHeatingCell.ParentStyleUsing.UseBackColor = false;
            this.xrHeatingCell.ParentStyleUsing.UseFont = false;
            this.xrHeatingCell.Size = new System.Drawing.Size(67, 25);
            this.xrHeatingCell.Text = "Heating";
            this.xrHeatingCell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrDNCapacityCell
            // 
            this.xrDNCapacityCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.xrDNCapacityCell.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrDNCapacitySubtable});
            this.xrDNCapacityCell.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.xrDNCapacityCell.Location = new System.Drawing.Point(201, 0);
            this.xrDNCapacityCell.Name = "xrDNCapacityCell";
            this.xrDNCapacityCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.xrDNCapacityCell.ParentStyleUsing.UseBackColor = false;
            this.xrDNCapacityCell.ParentStyleUsing.UseFont = false;
            this.xrDNCapacityCell.Size = new System.Drawing.Size(82, 50);
            this.xrDNCapacityCell.Text = "xrDNCapacityCell";
            this.xrDNCapacityCell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrDNCapacitySubtable
            // 
            this.xrDNCapacitySubtable.Location = new System.Drawing.Point(0, 0);
            this.xrDNCapacitySubtable.Name = "xrDNCapacitySubtable";
            this.xrDNCapacitySubtable.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow11,
            this.xrTableRow12});
            this.xrDNCapacitySubtable.Size = new System.Drawing.Size(83, 50);
            // 
            // xrTableRow11
            // 
            this.xrTableRow11.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrDNCapacityS1});
            this.xrTableRow11.Name = "xrTableRow11";
            this.xrTableRow11.Size = new System.Drawing.Size(83, 25);
            // 
            // xrDNCapacityS1
            // 
            this.xrDNCapacityS1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.xrDNCapacityS1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.xrDNCapacityS1.Location = new System.Drawing.Point(0, 0);
            this.xrDNCapacityS1.Name = "xrDNCapacityS1";
            this.xrDNCapacityS1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.xrDNCapacityS1.ParentStyleUsing.UseBackColor = false;
            this.xrDNCapacityS1.ParentStyleUsing.UseFont = false;
            this.xrDNCapacityS1.Size = new System.Drawing.Size(83, 25);
            this.xrDNCapacityS1.Text = "2.1";
            this.xrDNCapacityS1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTableRow12
            // 
            this.xrTableRow12.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrDNCapacityS2});
            this.xrTableRow12.Name = "xrTableRow12";
            this.xrTableRow12.Size = new System.Drawing.Size(83, 25);
            // 
            // xrDNCapacityS2
            // 
            this.xrDNCapacityS2.BackColor = System.Drawing.Color.White;
            this.xrDNCapacityS2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.xrDNCapacityS2.Location = new System.Drawing.Point(0, 0);
            this.xrDNCapacityS2.Name = "xrDNCapacityS2";
            this.xrDNCapacityS2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.xrDNCapacityS2.ParentStyleUsing.UseBackColor = false;
            this.xrDNCapacityS2.ParentStyleUsing.UseFont = false;
            this.xrDNCapacityS2.Size = new System.Drawing.Size(83, 25);
            this.xrDNCapacityS2.Text = "2.5";
            this.xrDNCapacityS2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrDCCapacityCell
            // 
            this.xrDCCapacityCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.xrDCCapacityCell.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrDCCapacitySubtable});
            this.xrDCCapacityCell.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.xrDCCapacityCell.Location = new System.Drawing.Point(283, 0);
            this.xrDCCapacityCell.Name = "xrDCCapacityCell";
            this.xrDCCapacityCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.xrDCCapacityCell.ParentStyleUsing.UseBackColor = false;
            this.xrDCCapacityCell.ParentStyleUsing.UseFont = false;
            this.xrDCCapacityCell.Size = new System.Drawing.Size(100, 50);
            this.xrDCCapacityCell.Text = "xrDCCapacityCell";
            this.xrDCCapacityCell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrDCCapacitySubtable
            // 
            this.xrDCCapacitySubtable.Location = new System.Drawing.Point(0, 0);
            this.xrDCCapacitySubtable.Name = "xrDCCapacitySubtable";
            this.xrDCCapacitySubtable.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow13,
            this.xrTableRow14});
            this.xrDCCapacitySubtable.Size = new System.Drawing.Size(100, 50);
            // 
            // xrTableRow13
            // 
            this.xrTableRow13.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrDCCapacityS1});
            this.xrTableRow13.Name = "xrTableRow13";
            this.xrTableRow13.Size = new System.Drawing.Size(100, 24);
            // 
            // xrDCCapacityS1
            // 
            this.xrDCCapacityS1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.xrDCCapacityS1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.xrDCCapacityS1.Location = new System.Drawing.Point(0, 0);
            this.xrDCCapacityS1.Name = "xrDCCapacityS1";
            this.xrDCCapacityS1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.xrDCCapacityS1.ParentStyleUsing.UseBackColor = false;
            this.xrDCCapacityS1.ParentStyleUsing.UseFont = false;
            this.xrDCCapacityS1.Size = new System.Drawing.Size(100, 24);
            this.xrDCCapacityS1.Text = "2.2/1.7";
            this.xrDCCapacityS1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTableRow14
            // 
            this.xrTableRow14.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrDCCapacityS2});
            this.xrTableRow14.Name = "xrTableRow14";
            this.xrTableRow14.Size = new System.Drawing.Size(100, 26);
            // 
            // xrDCCapacityS2
            // 
            this.xrDCCapacityS2.BackColor = System.Drawing.Color.White;
            this.xrDCCapacityS2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.xrDCCapacityS2.Location = new System.Drawing.Point(0, 0);
            this.xrDCCapacityS2.Name = "xrDCCapacityS2";
            this.xrDCCapacityS2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.xrDCCapacityS2.ParentStyleUsing.UseBackColor = false;
            this.xrDCCapacityS2.ParentStyleUsing.UseFont = false;
            this.xrDCCapacityS2.Size = new System.Drawing.Size(100, 26);
            this.xrDCCapacityS2.Text = "2.5";
            this.xrDCCapacityS2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrDConditionsCell
            // 
            this.xrDConditionsCell.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrDConditionsSubtable});
            this.xrDConditionsCell.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.xrDConditionsCell.Location = new System.Drawing.Point(383, 0);
            this.xrDConditionsCell.Name = "xrDConditionsCell";
            this.xrDConditionsCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.xrDConditionsCell.ParentStyleUsing.UseBackColor = false;
            this.xrDConditionsCell.ParentStyleUsing.UseFont = false;
            this.xrDConditionsCell.Size = new System.Drawing.Size(84, 50);
            this.xrDConditionsCell.Text = "xrDConditionsCell";
            this.xrDConditionsCell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrDConditionsSubtable
            // 
            this.xrDConditionsSubtable.Location = new System.Drawing.Point(0, 0);
            this.xrDConditionsSubtable.Name = "xrDConditionsSubtable";
            this.xrDConditionsSubtable.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow15,
            this.xrTableRow16});
            this.xrDConditionsSubtable.Size = new System.Drawing.Size(83, 58);
            // 
            // xrTableRow15
            // 
            this.xrTableRow15.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrDConditionsCellS1});
            this.xrTableRow15.Name = "xrTableRow15";
            this.xrTableRow15.Size = new System.Drawing.Size(83, 29);
            // 
            // xrDConditionsCellS1
            // 
            this.xrDConditionsCellS1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.xrDConditionsCellS1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.xrDConditionsCellS1.Location = new System.Drawing.Point(0, 0);
            this.xrDConditionsCellS1.Name = "xrDConditionsCellS1";
            this.xrDConditionsCellS1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.xrDConditionsCellS1.ParentStyleUsing.UseBackColor = false;
            this.xrDConditionsCellS1.ParentStyleUsing.UseFont = false;
            this.xrDConditionsCellS1.Size = new System.Drawing.Size(83, 29);
            this.xrDConditionsCellS1.Text = "27,0 °C; 46,3 %";
            // 
            // xrTableRow16
            // 
            this.xrTableRow16.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrDConditionsS2Cell});
            this.xrTableRow16.Name = "xrTableRow16";
            this.xrTableRow16.Size = new System.Drawing.Size(83, 29);
            // 
            // xrDConditionsS2Cell
            // 
            this.xrDConditionsS2Cell.BackColor = System.Drawing.Color.White;
            this.xrDConditionsS2Cell.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.xrDConditionsS2Cell.Location = new System.Drawing.Point(0, 0);
            this.xrDConditionsS2Cell.Name = "xrDConditionsS2Cell";
            this.xrDConditionsS2Cell.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.xrDConditionsS2Cell.ParentStyleUsing.UseBackColor = false;
            this.xrDConditionsS2Cell.ParentStyleUsing.UseFont = false;
            this.xrDConditionsS2Cell.Size = new System.Drawing.Size(83, 29);
            this.xrDConditionsS2Cell.Text = "20,0 °C";
            // 
            // xrDEHeightCell
            // 
            this.xrDEHeightCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.xrDEHeightCell.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.xrDEHeightCell.Location = new System.Drawing.Point(467, 0);
            this.xrDEHeightCell.Name = "xrDEHeightCell";
            this.xrDEHeightCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.xrDEHeightCell.ParentStyleUsing.UseBackColor = false;
            this.xrDEHeightCell.ParentStyleUsing.UseFont = false;
            this.xrDEHeightCell.Size = new System.Drawing.Size(72, 50);
            this.xrDEHeightCell.Text = "0.0";
            this.xrDEHeightCell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrDELengthCell
            // 
            this.xrDELengthCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.xrDELengthCell.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.xrDELengthCell.Location = new System.Drawing.Point(539, 0);
            this.xrDELengthCell.Name = "xrDELengthCell";
            this.xrDELengthCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.xrDELengthCell.ParentStyleUsing.UseBackColor = false;
            this.xrDELengthCell.ParentStyleUsing.UseFont = false;
            this.xrDELengthCell.Size = new System.Drawing.Size(78, 50);
            this.xrDELengthCell.Text = "0.0";
            this.xrDELengthCell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // CalculationListReport
            // 
            this.BackColor = System.Drawing.Color.Empty;
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.PageHeader,
            this.PageFooter});
            this.DataMember = "Systems";
            this.DataSource = this.reportRequestDataSource;
            this.PageHeight = 1268;
            this.PageWidth = 929;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4Extra;
            this.StyleSheet.AddRange(new DevExpress.XtraReports.UI.XRControlStyle[] {
            this.HeaderStyle});
            ((System.ComponentModel.ISupportInitialize)(this.IndorsTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportRequestDataSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrHeaderTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrHeaderSubtable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrHESubTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrEWSubtable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrDetailSubtable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrHeatCoolTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrDNCapacitySubtable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrDCCapacitySubtable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrDConditionsSubtable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
