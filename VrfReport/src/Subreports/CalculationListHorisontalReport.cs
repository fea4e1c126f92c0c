/*
 * Builds a DevExpress calculation-list subreport that numbers and colours the rows of a nested
 * detail band. The designer-built controls are held as fields, and the constructor groups some
 * table cells into two lists once InitializeComponent has created them. Each time the outer Detail
 * band prints, the row counter restarts at 1 and a shared colour switch flips. Each nested Detail1
 * row then takes the next number and a report background chosen from that switch. A row handler
 * hides one table row for systems flagged as split, and a page handler passes the page index to a
 * shared page-number helper.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using Vrf.Report.Dto;
using Vrf.Report.Internals;

namespace Vrf.Report.Subreports
{
	public partial class CalculationListHorisontalReport : XtraReport
	{
		/// <summary>
		/// Cells set to Sources.AlterColor on every Detail1 row, whatever the switch holds; filled
		/// in the constructor.
		/// </summary>
		private readonly List<XRTableCell> _colouredCellsMain;
		/// <summary>
		/// Cells set to Sources.MainColor on every Detail1 row, whatever the switch holds; filled
		/// in the constructor.
		/// </summary>
		private readonly List<XRTableCell> _colouredCellsAlter;
		/// <summary>
		/// Flipped once per outer Detail print and starts false, so the first group sees true and
		/// gets Sources.MainColor as its background.
		/// </summary>
		private bool _backColorSwitch;
		private IContainer components;
		private DetailBand Detail;
		private PageHeaderBand PageHeader;
		private PageFooterBand PageFooter;
		private XRControlStyle HeaderStyle;
		private XRTable xrDetailSubtable;
		private XRTableRow xrTableRow8;
		private XRTableCell xrDUnitNoCell;
		private XRTableCell xrDRoomModelCell;
		private XRTableCell xrDActivityCell;
		private XRTableCell xrDNCapacityCell;
		private XRTableCell xrDCCapacityCell;
		private XRTableCell xrDConditionsCell;
		private XRTableCell xrDEHeightCell;
		private XRTableCell xrDELengthCell;
		private XRTable xrHeatCoolTable;
		private XRTableRow xrTableRow9;
		private XRTableCell xrCoolingCell;
		private XRTableRow xrTableRow10;
		private XRTableCell xrHeatingCell;
		private XRTable xrDCCapacitySubtable;
		private XRTableRow xrTableRow13;
		private XRTableCell xrDCCapacityS1;
		private XRTableRow xrTableRow14;
		private XRTableCell xrDCCapacityS2;
		private XRTable xrDNCapacitySubtable;
		private XRTableRow xrTableRow11;
		private XRTableCell xrDNCapacityS1;
		private XRTableRow xrTableRow12;
		private XRTableCell xrDNCapacityS2;
		private XRTable xrDConditionsSubtable;
		private XRTableRow xrTableRow15;
		private XRTableCell xrDConditionsCellS1;
		private XRTableRow xrTableRow16;
		private XRTableCell xrDConditionsS2Cell;
		private BindingSource reportRequestDataSource;
		private DetailReportBand DetailReport;
		private DetailBand Detail1;
		private ReportHeaderBand ReportHeader;
		private XRLabel xrLabel9;
		private CapacityConteinerTable capacityConteinerTable1;
		private XRTableRow xrTableRow7;
		protected XRTableCell xrTableCell2;
		private XRTableCell xrTableCell3;
		private XRTable xrTable1;
		private XRTableRow xrTableRow17;
		private XRTableCell xrTableCell4;
		private XRTableCell xrTableCell7;
		private XRTableCell xrTableCell5;
		private XRTableCell xrTableCell8;
		private XRTableCell xrTableCell6;
		private XRTableCell xrTableCell9;
		private XRTableRow xrTableRow18;
		private XRTableCell xrTableCell10;
		private XRTableCell xrTableCell11;
		private XRTableCell xrTableCell12;
		private XRTableCell xrTableCell14;
		private XRTableCell xrTableCell15;
		private XRTableCell xrTableCell17;
		private XRTableCell xrTableCell19;
		private XRTableCell xrTableCell20;
		public XRTableCell UnitNoTableCell;
		private XRLabel xrLabel6;
		private XRLabel xrLabel10;
		private XRLabel xrLabel16;
		private XRLabel xrLabel17;
		private XRLabel xrLabel20;
		private XRLabel xrLabel21;
		private XRLabel xrLabel22;
		private XRLabel xrLabel23;
		private XRLabel xrLabel24;
		private XRTableCell xrTableCell41;
		private XRTableCell xrTableCell43;
		private CapacityConteinerTable capacityConteinerTable2;
		private XRTableRow xrTableRow19;
		private XRTableCell xrTableCell18;
		private XRLabel xrLabel2;
		private XRLabel xrLabel4;
		private XRLabel xrLabel1;
		private XRTableCell xrTableCell21;
		private XRTable xrTable15;
		private XRTableRow xrTableRow34;
		private XRTableCell xrTableCell50;
		private XRTable xrTable16;
		private XRTableRow xrTableRow35;
		private XRTableCell xrTableCell54;
		private XRTableCell xrTableCell55;
		private XRTableRow xrTableRow36;
		private XRTableCell xrTableCell56;
		private XRTableCell xrTableCell57;
		private XRTableRow xrTableRow37;
		private XRTableCell xrTableCell58;
		private XRTableCell xrTableCell59;
		private XRTableCell xrTableCell51;
		private XRTable xrTable17;
		private XRTableRow xrTableRow38;
		private XRTableCell xrTableCell60;
		private XRTableRow xrTableRow39;
		private XRTableCell xrTableCell62;
		private XRTableCell xrTableCell63;
		private XRTableRow xrTableRow40;
		private XRTableCell xrTableCell64;
		private XRTableCell xrTableCell65;
		private XRTableCell xrTableCell53;
		private XRTable xrTable18;
		private XRTableRow xrTableRow41;
		private XRTableCell xrTableCell61;
		private XRTableRow xrTableRow42;
		private XRTableCell xrTableCell66;
		private XRTableCell xrTableCell67;
		private XRTableRow xrTableRow43;
		private XRTableCell xrTableCell68;
		private XRTableCell xrTableCell69;
		private XRTableCell xrTableCell52;
		private XRTable xrTable19;
		private XRTableRow xrTableRow44;
		private XRTableCell xrTableCell70;
		private XRTableRow xrTableRow45;
		private XRTableCell xrTableCell71;
		private XRTableCell xrTableCell72;
		private XRTableRow xrTableRow46;
		private XRTableCell xrTableCell73;
		private XRTableCell xrTableCell74;
		private XRTableRow xrTableRow47;
		private XRTableCell xrTableCell75;
		private XRTableCell xrTableCell76;
		private XRTable xrHeaderTable;
		private XRTableRow xrTableRow2;
		private XRTableCell xrUnitNoCell;
		private XRTableCell xrRoomModelCell;
		private XRTableCell xrActivityCell;
		private XRTableCell xrNCapacityCell;
		private XRTableCell xrCCapacityCell;
		private XRTableCell xrConditionsCell;
		private XRTableCell xrHeaderSubTableCell;
		private XRTable xrHeaderSubtable;
		private XRTableRow xrTableRow1;
		private XRTableCell xrPipeELengthCell;
		private XRTableRow xrTableRow3;
		private XRTableCell xrTableCell16;
		private XRTableCell xrHESubTableCell;
		private XRTableCell IndoorDistributedCapacity;
		private XRTableCell Spliter;
		private XRTableCell xrTableCell13;
		private XRTableCell IndoorDistributedHeatingCapacity;

		public CalculationListHorisontalReport()
		{
			// Must run first, because the lists below store cell references that exist only after
			// InitializeComponent has built them; built earlier, the lists would hold nulls.
			InitializeComponent();
			_colouredCellsAlter = new List<XRTableCell>
				{
					xrTableCell4,
					xrTableCell7,
					xrTableCell5,
					xrTableCell19,
					xrTableCell17,
					xrTableCell8,
				};

			_colouredCellsMain = new List<XRTableCell>
			{
				xrTableCell10,
				xrTableCell11,
				xrTableCell12,
				xrTableCell20,
			};
		}

		/// <summary>
		/// Returns AlterColor while the switch is false and MainColor while it is true, and
		/// BackColorAlter returns the opposite, so the two never match.
		/// </summary>
		private Color BackColorMain
		{
			get
			{
				if (!_backColorSwitch)
					return Sources.AlterColor;
				return Sources.MainColor;
			}
		}

		private Color BackColorAlter
		{
			get
			{
				if (_backColorSwitch)
					return Sources.AlterColor;
				return Sources.MainColor;
			}
		}

		/// <summary>
		/// Number shown on the next Detail1 row, reset to 1 by Detail_BeforePrint for each outer
		/// record.
		/// </summary>
		int Counter { get; set; }

		private void Detail1_BeforePrint(object sender, PrintEventArgs e)
		{
			// The post-increment shows the current value and then advances it, so after a reset to
			// 1 the rows read 1, 2, 3.
			UnitNoTableCell.Text = Counter++.ToString();
			// This sets the background of the whole report, not of a single cell, using the switch
			// that the outer band last flipped.
			BackColor = _backColorSwitch ? Sources.MainColor : Sources.AlterColor;
			SetBackgroundColor(_colouredCellsAlter, Sources.MainColor);
			SetBackgroundColor(_colouredCellsMain, Sources.AlterColor);
		}

		private void SetBackgroundColor(List<XRTableCell> cells, Color backColor)
		{
			foreach (var cell in cells)
			{
				cell.BackColor = backColor;
			}
		}

		/// <summary>
		/// Runs once per outer detail record, before its nested rows print. As a result, numbering
		/// restarts for each group and the groups alternate colour: the first gets MainColor and
		/// the second AlterColor.
		/// </summary>
		private void Detail_BeforePrint(object sender, PrintEventArgs e)
		{
			Counter = 1;
			_backColorSwitch = !_backColorSwitch;
		}

		private void xrLabel9_PrintOnPage(object sender, PrintOnPageEventArgs e)
		{
			// Passes the report's data source, the index of the page being printed and the
			// localized calculation-table caption to the shared page-number helper.
			ContentHelper.FillPageNumber(DataSource, e.PageIndex,VrfLocalization.CalculationTable);
		}

		private void xrLabel13_BeforePrint(object sender, PrintEventArgs e)
		{

		}

		private void CalculationListHorisontalReport_BeforePrint(object sender, PrintEventArgs e)
		{

		}

		private void XrTableRow35OnBeforePrint(object sender, PrintEventArgs e)
		{
			// The as-cast gives null for a current record that is not a ReportSystem.
			var reportSystem =GetCurrentRow() as ReportSystem;
			// When the record is not a ReportSystem, Cancel stays unchanged and the row prints.
			// Otherwise the row is suppressed exactly when IsSplit is true.
			if (reportSystem != null)
				e.Cancel = reportSystem.IsSplit;
		}

		protected override void Dispose(bool disposing)
		{
			// The components container may be null when the designer added no components, so it is
			// disposed only when present and only on an explicit dispose.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
