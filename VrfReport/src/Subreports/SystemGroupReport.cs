/*
 * Lays out one section per entry of the request tree's Systems list, embedding outdoor, indoor,
 * diagram, principle diagram and power wiring page reports. Before each page prints, its handler
 * reads the current system row and either cancels the page because that system's flag is off, or
 * gives the page the row as its data source. Pages that print are then passed to
 * SystemGroupReportBeforePrint, which also hands over the whole request tree. Two title labels
 * record their first page into the table of contents through ContentHelper.FillPageNumber. The
 * handlers that cast DataSource to ReportRequests need it to hold a ReportRequests tree at print
 * time, or the cast throws.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

using Vrf.Report.Dto;
using Vrf.Report.Internals;

namespace Vrf.Report.Subreports {
	/// <summary>Группа систем. Необходима для связи списка запросов со списком систем</summary>
	public class SystemGroupReport:XtraReport {
		/// <summary>
		/// Designer fields. Each Subreport below shows the page report instance that
		/// InitializeComponent sets as its ReportSource.
		/// </summary>
		private IContainer components;
		private DetailBand Detail;
		private PageHeaderBand PageHeader;
		private PageFooterBand PageFooter;
		private BindingSource _systemGroupSource;
		private Subreport subreport2;
		private SystemPowerWiringPage systemPowerWiringPage1;
		private Subreport subreport4;
		private DiagramPage diagramPage1;
		private Subreport subreport1;
		private _indorPageReport _indorPageReport1;
		private Subreport _outdorsSubrepor;
		private _outdoorPageReport _outdoorPageReport1;
		private XRLabel xrLabel1;
		private XRLabel SelectionName;
		private Subreport PrincipleDiagramSubReport;
		private PrincipleDiagramPage principleDiagramPage1;

		public SystemGroupReport() {
			InitializeComponent();
		}

		#region events
		/// <summary>
		/// Shared by all subreports: binds the page to the current system and hands over the whole
		/// request tree. The other handlers call it only once they decide the page prints.
		/// </summary>
		private void SystemGroupReportBeforePrint(object sender, PrintEventArgs e) {
			Subreport PrintedSubreport = sender as Subreport;
			if(PrintedSubreport != null) {
				((XtraReport)PrintedSubreport.ReportSource).DataSource = GetCurrentRow();
				// Page reports that do not implement ISystemSubreport still get the current row,
				// but not the request tree.
				ISystemSubreport Report = PrintedSubreport.ReportSource as ISystemSubreport;
				if(Report != null)
					Report.Requests = (ReportRequests)this.DataSource;
			}
		}

		private void outdoorSubreport_BeforePrint(object sender, PrintEventArgs e) {
			Subreport PrintedSubreport = sender as Subreport;
			if(PrintedSubreport != null) {
				((XtraReport)PrintedSubreport.ReportSource).DataSource = GetCurrentRow();
				// The data source is set before the check because the check reads the system back
				// from it.
				if(!((ReportSystem)((XtraReport)PrintedSubreport.ReportSource).DataSource).Selection) {
					e.Cancel = true;
				} else
					SystemGroupReportBeforePrint(sender, e);
			}
		}

		private void powerWiringSubreport_BeforePrint(object sender, PrintEventArgs e) {
			Subreport PrintedSubreport = sender as Subreport;
			if(PrintedSubreport != null) {
				// The flag is read from the current row rather than from the page, because the
				// page's data source is only set in the printing branch.
				object system = GetCurrentRow();
				// A skipped power wiring page also has its data source cleared.
				if(!((ReportSystem)system).PowerWiring) {
					e.Cancel = true;
					((XtraReport)PrintedSubreport.ReportSource).DataSource = null;
				} else {
					((XtraReport)PrintedSubreport.ReportSource).DataSource = GetCurrentRow();
					SystemGroupReportBeforePrint(sender, e);
				}
			}
		}

		private void pageBreak1_BeforePrint(object sender, PrintEventArgs e) {
			object system = GetCurrentRow();
			if(!((ReportSystem)system).PowerWiring)
				e.Cancel = true;
		}
		/// <summary>
		/// The label's tag is bound to Systems.Id, so this records the page of the system's title
		/// entry.
		/// </summary>
		private void xrLabel1_PrintOnPage(object sender, PrintOnPageEventArgs e) {
			// With an integer tag this overload records the page under that system id with
			// VrfLocalization.Unknown. For example, tag 3 printed at page index 0 sets the entry
			// for system 3 to page 1.
			ContentHelper.FillPageNumber(sender, DataSource, e.PageIndex);
		}
		/// <summary>
		/// Same tag binding, but the page goes to this system's selection entry.
		/// </summary>
		private void SelectionName_PrintOnPage(object sender, PrintOnPageEventArgs e) {
			// A direct cast is used here, so a DataSource that is not a ReportRequests tree
			// throws, whereas FillPageNumber itself would just ignore it.
			ReportRequests tree = (ReportRequests)DataSource;
			// This overload records a page only when the tag is an integer system id. Any other
			// tag leaves the entry's page at 0.
			ContentHelper.FillPageNumber(sender, tree, e.PageIndex, VrfLocalization.Selection);
		}
		private void xrPageBreak3_BeforePrint(object sender, PrintEventArgs e) {
		}

		private void xrPageBreak4_BeforePrint(object sender, PrintEventArgs e) {
			object system = GetCurrentRow();
			if(!((ReportSystem)system).HasDiagrams)
				e.Cancel = true;
		}

		private void indoorSubReport_beforePrint(object sender, PrintEventArgs e) {
			Subreport IndoorSub = sender as Subreport;
			// The row is assigned before the test so both conditions can read the system back from
			// the page's data source.
			if(IndoorSub != null) {
				((XtraReport)IndoorSub.ReportSource).DataSource = GetCurrentRow();
				// Indoor pages are skipped when the system has no indoor units or its selection is
				// off.
				if(((ReportSystem)((XtraReport)IndoorSub.ReportSource).DataSource).Indoors.Count < 1 || !((ReportSystem)((XtraReport)IndoorSub.ReportSource).DataSource).Selection)
					e.Cancel = true;
				else
					SystemGroupReportBeforePrint(sender, e);
			}
		}
		private void SystemGroupReport_BeforePrint(object sender, PrintEventArgs e) {

		}

		private void SelectionName_BeforePrint(object sender, PrintEventArgs e) {
			object system = GetCurrentRow();
			// Cancelling hides the selection title for systems whose Selection flag is off.
			if(!((ReportSystem)system).Selection)
				e.Cancel = true;
		}

		private void xrPageBreak2_BeforePrint(object sender, PrintEventArgs e) {
			object system = GetCurrentRow();
			if(!((ReportSystem)system).MountingPrincipleDiagrams || !((ReportSystem)system).PowerWiring)
				e.Cancel = true;
		}
		#endregion

		/// <summary>
		/// components owns the binding source, so disposing it also releases that source before the
		/// base report is disposed.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer generated code
		/// <summary>
		/// Detail repeats for each entry of Systems, and its page break before the band starts
		/// every system on a new page. With no systems nothing prints.
		/// </summary>
		private void InitializeComponent() {
			this.components = new Container();
			this.Detail = new DetailBand();
			this.PrincipleDiagramSubReport = new Subreport();
			this.principleDiagramPage1 = new PrincipleDiagramPage();
			this.subreport1 = new Subreport();
			this._indorPageReport1 = new _indorPageReport();
			this._outdorsSubrepor = new Subreport();
			this._outdoorPageReport1 = new _outdoorPageReport();
			this.xrLabel1 = new XRLabel();
			this._systemGroupSource = new BindingSource(this.components);
			this.SelectionName = new XRLabel();
			this.subreport4 = new Subreport();
			this.diagramPage1 = new DiagramPage();
			this.subreport2 = new Subreport();
			this.systemPowerWiringPage1 = new SystemPowerWiringPage();
			this.PageHeader = new PageHeaderBand();
			this.PageFooter = new PageFooterBand();
			((ISupportInitialize)(this.principleDiagramPage1)).BeginInit();
			((ISupportInitialize)(this._indorPageReport1)).BeginInit();
			((ISupportInitialize)(this._outdoorPageReport1)).BeginInit();
			((ISupportInitialize)(this._systemGroupSource)).BeginInit();
			((ISupportInitialize)(this.diagramPage1)).BeginInit();
			((ISupportInitialize)(this.systemPowerWiringPage1)).BeginInit();
			((ISupportInitialize)(this)).BeginInit();
			// 
			// Detail
			// 
			this.Detail.Controls.AddRange(new XRControl[] {
				this.PrincipleDiagramSubReport,
				this.subreport1,
				this._outdorsSubrepor,
				this.xrLabel1,
				this.SelectionName,
				this.subreport4,
				this.subreport2});
			this.Detail.Height = 233;
			this.Detail.Name = "Detail";
			this.Detail.PageBreak = PageBreak.BeforeBand;
			this.Detail.PrintOnEmptyDataSource = false;
			// 
			// PrincipleDiagramSubReport
			// 
			this.PrincipleDiagramSubReport.Location = new Point(0, 168);
			this.PrincipleDiagramSubReport.Name = "PrincipleDiagramSubReport";
			this.PrincipleDiagramSubReport.ReportSource = this.principleDiagramPage1;
			this.PrincipleDiagramSubReport.BeforePrint += new PrintEventHandler(this.SystemGroupReportBeforePrint);
			// 
			// subreport1
			// 
			this.subreport1.Location = new Point(0, 106);
			this.subreport1.Name = "subreport1";
			this.subreport1.ReportSource = this._indorPageReport1;
			this.subreport1.BeforePrint += new PrintEventHandler(this.indoorSubReport_beforePrint);
			// 
			// _outdorsSubrepor
			// 
			this._outdorsSubrepor.Location = new Point(0, 75);
			this._outdorsSubrepor.Name = "_outdorsSubrepor";
			this._outdorsSubrepor.ReportSource = this._outdoorPageReport1;
			this._outdorsSubrepor.BeforePrint += new PrintEventHandler(this.outdoorSubreport_BeforePrint);
			// 
			// xrLabel1
			// 
			this.xrLabel1.DataBindings.AddRange(new XRBinding[] {
				new XRBinding("Text", this._systemGroupSource, "Systems.Name.Value", ""),
				new XRBinding("Tag", this._systemGroupSource, "Systems.Id", "")});
			this.xrLabel1.Font = new Font("Tahoma", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
			this.xrLabel1.ForeColor = Color.FromArgb(54, 95, 145);
			this.xrLabel1.KeepTogether = true;
			this.xrLabel1.Location = new Point(308, 17);
			this.xrLabel1.Name = "xrLabel1";
			this.xrLabel1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel1.ParentStyleUsing.UseFont = false;
			this.xrLabel1.ParentStyleUsing.UseForeColor = false;
			this.xrLabel1.Size = new Size(366, 25);
			this.xrLabel1.Text = "xrLabel1";
			this.xrLabel1.TextAlignment = TextAlignment.TopRight;
			this.xrLabel1.PrintOnPage += new PrintOnPageEventHandler(this.xrLabel1_PrintOnPage);
			// 
			// _systemGroupSource
			// 
			this._systemGroupSource.DataSource = typeof(ReportRequests);
			this._systemGroupSource.Position = 0;
			// 
			// SelectionName
			// 
			this.SelectionName.DataBindings.AddRange(new XRBinding[] {
				new XRBinding("Tag", this._systemGroupSource, "Systems.Id", ""),
				new XRBinding("Text", this._systemGroupSource, "Systems.Label_Selection", "")});
			this.SelectionName.Font = new Font("Tahoma", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
			this.SelectionName.ForeColor = Color.FromArgb(79, 129, 189);
			this.SelectionName.KeepTogether = true;
			this.SelectionName.Location = new Point(25, 0);
			this.SelectionName.Name = "SelectionName";
			this.SelectionName.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
			this.SelectionName.ParentStyleUsing.UseFont = false;
			this.SelectionName.ParentStyleUsing.UseForeColor = false;
			this.SelectionName.Size = new Size(358, 25);
			this.SelectionName.Text = "SelectionName";
			this.SelectionName.PrintOnPage += new PrintOnPageEventHandler(this.SelectionName_PrintOnPage);
			this.SelectionName.BeforePrint += new PrintEventHandler(this.SelectionName_BeforePrint);
			// 
			// subreport4
			// 
			this.subreport4.Location = new Point(0, 137);
			this.subreport4.Name = "subreport4";
			this.subreport4.ReportSource = this.diagramPage1;
			this.subreport4.BeforePrint += new PrintEventHandler(this.SystemGroupReportBeforePrint);
			// 
			// subreport2
			// 
			this.subreport2.Location = new Point(0, 199);
			this.subreport2.Name = "subreport2";
			this.subreport2.ReportSource = this.systemPowerWiringPage1;
			this.subreport2.BeforePrint += new PrintEventHandler(this.powerWiringSubreport_BeforePrint);
			// 
			// PageHeader
			// 
			this.PageHeader.Height = 0;
			this.PageHeader.Name = "PageHeader";
			// 
			// PageFooter
			// 
			this.PageFooter.Height = 0;
			this.PageFooter.Name = "PageFooter";
			// 
			// SystemGroupReport
			// 
			this.Bands.AddRange(new Band[] {
				this.Detail,
				this.PageHeader,
				this.PageFooter});
			this.DataMember = "Systems";
			this.DataSource = this._systemGroupSource;
			this.Font = new Font("Tahoma", 14F);
			this.Margins = new Margins(100, 50, 100, 100);
			this.PageHeight = 1169;
			this.PageWidth = 827;
			this.PaperKind = PaperKind.A4;
			this.ShrinkSubReportIconArea = false;
			((ISupportInitialize)(this.principleDiagramPage1)).EndInit();
			((ISupportInitialize)(this._indorPageReport1)).EndInit();
			((ISupportInitialize)(this._outdoorPageReport1)).EndInit();
			((ISupportInitialize)(this._systemGroupSource)).EndInit();
			((ISupportInitialize)(this.diagramPage1)).EndInit();
			((ISupportInitialize)(this.systemPowerWiringPage1)).EndInit();
			((ISupportInitialize)(this)).EndInit();
		}
		#endregion
	}
}
