using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Vrf.Report.Dto;
using Vrf.Report.Subreports;

namespace Vrf.Report {
	partial class ContentsPageReport {
		private IContainer components;
		private DetailBand Detail;
		private PageHeaderBand PageHeader;
		private PageFooterBand PageFooter;
		private XRLabel xrLabel7;
		private XRTable xrTable1;
		private XRTableRow xrTableRow1;
		private XRTableCell xrTableCell1;
		private XRTableCell xrTableCell2;
		private DetailReportBand DetailReport;
		private DetailBand Detail1;
		private XRTable xrTable2;
		private XRTableRow xrTableRow2;
		private XRTableCell xrTableCell3;
		private XRTableCell xrTableCell4;
		private BindingSource bindingSource1;

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ContentsPageReport));
			this.Detail = new DetailBand();
			this.xrTable1 = new XRTable();
			this.xrTableRow1 = new XRTableRow();
			this.xrTableCell1 = new XRTableCell();
			this.bindingSource1 = new BindingSource(this.components);
			this.xrTableCell2 = new XRTableCell();
			this.PageHeader = new PageHeaderBand();
			this.xrLabel7 = new XRLabel();
			this.PageFooter = new PageFooterBand();
			this.DetailReport = new DetailReportBand();
			this.Detail1 = new DetailBand();
			this.xrTable2 = new XRTable();
			this.xrTableRow2 = new XRTableRow();
			this.xrTableCell3 = new XRTableCell();
			this.xrTableCell4 = new XRTableCell();
			((ISupportInitialize)(this.xrTable1)).BeginInit();
			((ISupportInitialize)(this.bindingSource1)).BeginInit();
			((ISupportInitialize)(this.xrTable2)).BeginInit();
			((ISupportInitialize)(this)).BeginInit();
			// 
			// Detail
			// 
			this.Detail.Controls.AddRange(new XRControl[] { this.xrTable1 });
			this.Detail.Height = 25;
			this.Detail.Name = "Detail";
			// 
			// xrTable1
			// 
			this.xrTable1.Location = new Point(33, 0);
			this.xrTable1.Name = "xrTable1";
			this.xrTable1.Rows.AddRange(new XRTableRow[] { this.xrTableRow1 });
			this.xrTable1.Size = new Size(642, 25);
			// 
			// xrTableRow1
			// 
			this.xrTableRow1.Cells.AddRange(new XRTableCell[] { this.xrTableCell1, this.xrTableCell2 });
			this.xrTableRow1.Name = "xrTableRow1";
			this.xrTableRow1.Size = new Size(642, 25);
			// 
			// xrTableCell1
			// 
			this.xrTableCell1.DataBindings.AddRange(new XRBinding[] {
				new XRBinding("Text", this.bindingSource1, "Contents.Value", resources.GetString("xrTableCell1.DataBindings"))});
			this.xrTableCell1.Font = new Font(Sources.FontName, 11F, FontStyle.Bold);
			this.xrTableCell1.ForeColor = Color.Black;
			this.xrTableCell1.Location = new Point(0, 0);
			this.xrTableCell1.Name = "xrTableCell1";
			this.xrTableCell1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
			this.xrTableCell1.ParentStyleUsing.UseFont = false;
			this.xrTableCell1.ParentStyleUsing.UseForeColor = false;
			this.xrTableCell1.Size = new Size(600, 25);
			this.xrTableCell1.Text = "xrTableCell1";
			this.xrTableCell1.WordWrap = false;
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(ReportRequests);
			this.bindingSource1.Position = 0;
			// 
			// xrTableCell2
			// 
			this.xrTableCell2.DataBindings.AddRange(new XRBinding[] {
				new XRBinding("Text", this.bindingSource1, "Contents.FormatedPageNumber", "")});
			this.xrTableCell2.Font = new Font(Sources.FontName, 11F, FontStyle.Bold);
			this.xrTableCell2.Location = new Point(600, 0);
			this.xrTableCell2.Name = "xrTableCell2";
			this.xrTableCell2.Padding = new PaddingInfo(0, 2, 0, 0, 100F);
			this.xrTableCell2.ParentStyleUsing.UseFont = false;
			this.xrTableCell2.Size = new Size(42, 25);
			this.xrTableCell2.Text = "xrTableCell2";
			// 
			// PageHeader
			// 
			this.PageHeader.Controls.AddRange(new XRControl[] { this.xrLabel7 });
			this.PageHeader.ForeColor = Color.FromArgb(79, 129, 189);
			this.PageHeader.Height = 65;
			this.PageHeader.Name = "PageHeader";
			this.PageHeader.ParentStyleUsing.UseForeColor = false;
			this.PageHeader.BeforePrint += new PrintEventHandler(this.PageHeaderOnBeforePrint);
			// 
			// xrLabel7
			// 
			this.xrLabel7.DataBindings.AddRange(new XRBinding[] {
				new XRBinding("Text", this.bindingSource1, "Label_Contents", "")});
			this.xrLabel7.Font = new Font(Sources.FontName, 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
			this.xrLabel7.ForeColor = Color.FromArgb(54, 95, 145);
			this.xrLabel7.Location = new Point(33, 33);
			this.xrLabel7.Name = "xrLabel7";
			this.xrLabel7.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel7.ParentStyleUsing.UseFont = false;
			this.xrLabel7.ParentStyleUsing.UseForeColor = false;
			this.xrLabel7.Size = new Size(642, 23);
			this.xrLabel7.Text = "xrLabel7";
			this.xrLabel7.TextAlignment = TextAlignment.TopCenter;
			// 
			// PageFooter
			// 
			this.PageFooter.Height = 0;
			this.PageFooter.Name = "PageFooter";
			// 
			// DetailReport
			// 
			this.DetailReport.Bands.AddRange(new Band[] { this.Detail1 });
			this.DetailReport.DataMember = "Contents.ContentSubItems";
			this.DetailReport.DataSource = this.bindingSource1;
			this.DetailReport.Name = "DetailReport";
			// 
			// Detail1
			// 
			this.Detail1.Controls.AddRange(new XRControl[] { this.xrTable2 });
			this.Detail1.Height = 25;
			this.Detail1.Name = "Detail1";
			this.Detail1.PrintOnEmptyDataSource = false;
			// 
			// xrTable2
			// 
			this.xrTable2.Location = new Point(58, 0);
			this.xrTable2.Name = "xrTable2";
			this.xrTable2.Rows.AddRange(new XRTableRow[] { this.xrTableRow2 });
			this.xrTable2.Size = new Size(617, 25);
			// 
			// xrTableRow2
			// 
			this.xrTableRow2.Cells.AddRange(new XRTableCell[] { this.xrTableCell3, this.xrTableCell4 });
			this.xrTableRow2.Name = "xrTableRow2";
			this.xrTableRow2.Size = new Size(617, 25);
			// 
			// xrTableCell3
			// 
			this.xrTableCell3.DataBindings.AddRange(new XRBinding[] {
				new XRBinding("Text", this.bindingSource1, "Contents.ContentSubItems.Value", resources.GetString("xrTableCell3.DataBindings"))});
			this.xrTableCell3.Font = new Font(Sources.FontName, 11F);
			this.xrTableCell3.ForeColor = Color.Black;
			this.xrTableCell3.Location = new Point(0, 0);
			this.xrTableCell3.Name = "xrTableCell3";
			this.xrTableCell3.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
			this.xrTableCell3.ParentStyleUsing.UseFont = false;
			this.xrTableCell3.ParentStyleUsing.UseForeColor = false;
			this.xrTableCell3.Size = new Size(575, 25);
			this.xrTableCell3.Text = "xrTableCell3";
			this.xrTableCell3.WordWrap = false;
			// 
			// xrTableCell4
			// 
			this.xrTableCell4.DataBindings.AddRange(new XRBinding[] {
				new XRBinding("Text", this.bindingSource1, "Contents.ContentSubItems.FormatedPageNumber", "")});
			this.xrTableCell4.Font = new Font(Sources.FontName, 11F);
			this.xrTableCell4.Location = new Point(575, 0);
			this.xrTableCell4.Name = "xrTableCell4";
			this.xrTableCell4.Padding = new PaddingInfo(0, 2, 0, 0, 100F);
			this.xrTableCell4.ParentStyleUsing.UseFont = false;
			this.xrTableCell4.Size = new Size(42, 25);
			this.xrTableCell4.Text = "xrTableCell4";
			// 
			// ContentsPageReport
			// 
			this.Bands.AddRange(new Band[] { this.Detail, this.PageHeader, this.PageFooter, this.DetailReport });
			this.DataMember = "Contents";
			this.DataSource = this.bindingSource1;
			this.Margins = new Margins(100, 50, 50, 100);
			this.PageHeight = 1169;
			this.PageWidth = 827;
			this.PaperKind = PaperKind.A4;
			((ISupportInitialize)(this.xrTable1)).EndInit();
			((ISupportInitialize)(this.bindingSource1)).EndInit();
			((ISupportInitialize)(this.xrTable2)).EndInit();
			((ISupportInitialize)(this)).EndInit();
		}
	}
}
