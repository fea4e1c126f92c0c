using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using Vrf.Report.Dto;
using DevExpress.XtraReports.UI;
using Vrf.Report.Subreports;

namespace Vrf.Report
{
    partial class MainReport
    {
        #region Designer generated code

        private IContainer components = null;
        private DetailBand Detail;
        private Subreport _titleSubreport;
        private Subreport _contentsSubreport;
        private TitlePageReport titlePageReport1;
        private ContentsPageReport contentsPageReport1;
        private Subreport _systemGroupReportSubrepor;
        private SystemGroupReport systemGroupReport1;
        private Subreport subreport2;
        private Description description1;
        private Subreport subreport3;
        private ProjectWiringDiagramPage projectWiringDiagramPage1;
        private TopMarginBand TopMargin;
        private XRPictureBox xrPictureBox1;
        private BindingSource bindingSource1;
        private XRPictureBox xrPictureBox2;
        private BottomMarginBand BottomMargin;
        private XRPageInfo xrPageInfo1;
        private XRLabel xrLabel1;
        private XRLabel xrLabel4;
        private XRLabel xrLabel6;
        private XRLine xrLine1;
        private XRLabel xrLabel2;
        private Subreport _warningsSubReport;
        private SystemWarningsReport systemWarningsReport1;
        private XRLabel xrLabel7;
        private Subreport EquipmentItemsReportSubReport;
        private ListReport listReport1;
        private Subreport subreport1;
        private CalculationListHorisontalReport _calculationListHorisontalReport1;
        private Subreport priceListSubreport;
        private PriceListReport priceListReport1;
        private Subreport summaryEquipmentListSubReport;
        private SummaryEquipmentListReport summaryEquipmentListReport1;



        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainReport));
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.summaryEquipmentListSubReport = new DevExpress.XtraReports.UI.Subreport();
            this.summaryEquipmentListReport1 = new Vrf.Report.Subreports.SummaryEquipmentListReport();
            this.EquipmentItemsReportSubReport = new DevExpress.XtraReports.UI.Subreport();
            this.listReport1 = new Vrf.Report.Subreports.ListReport();
            this.subreport1 = new DevExpress.XtraReports.UI.Subreport();
            this._calculationListHorisontalReport1 = new Vrf.Report.Subreports.CalculationListHorisontalReport();
            this.priceListSubreport = new DevExpress.XtraReports.UI.Subreport();
            this.priceListReport1 = new Vrf.Report.Subreports.PriceListReport();
            this.subreport2 = new DevExpress.XtraReports.UI.Subreport();
            this.description1 = new Vrf.Report.Subreports.Description();
            this._warningsSubReport = new DevExpress.XtraReports.UI.Subreport();
            this.systemWarningsReport1 = new Vrf.Report.Subreports.SystemWarningsReport();
            this.subreport3 = new DevExpress.XtraReports.UI.Subreport();
            this.projectWiringDiagramPage1 = new Vrf.Report.Subreports.ProjectWiringDiagramPage();
            this._systemGroupReportSubrepor = new DevExpress.XtraReports.UI.Subreport();
            this.systemGroupReport1 = new Vrf.Report.Subreports.SystemGroupReport();
            this._contentsSubreport = new DevExpress.XtraReports.UI.Subreport();
            this.contentsPageReport1 = new Vrf.Report.ContentsPageReport();
            this._titleSubreport = new DevExpress.XtraReports.UI.Subreport();
            this.titlePageReport1 = new Vrf.Report.TitlePageReport();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.xrLine1 = new DevExpress.XtraReports.UI.XRLine();
            this.xrPictureBox2 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            ((System.ComponentModel.ISupportInitialize)(this.summaryEquipmentListReport1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listReport1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._calculationListHorisontalReport1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.priceListReport1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.description1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.systemWarningsReport1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.projectWiringDiagramPage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.systemGroupReport1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contentsPageReport1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.titlePageReport1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.summaryEquipmentListSubReport,
            this.EquipmentItemsReportSubReport,
            this.subreport1,
            this.priceListSubreport,
            this.subreport2,
            this._warningsSubReport,
            this.subreport3,
            this._systemGroupReportSubrepor,
            this._contentsSubreport,
            this._titleSubreport});
            this.Detail.Height = 331;
            this.Detail.Name = "Detail";
            // 
            // summaryEquipmentListSubReport
            // 
            this.summaryEquipmentListSubReport.Location = new System.Drawing.Point(0, 158);
            this.summaryEquipmentListSubReport.Name = "summaryEquipmentListSubReport";
            this.summaryEquipmentListSubReport.ReportSource = this.summaryEquipmentListReport1;
            this.summaryEquipmentListSubReport.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.OnSummaryEquipmentListBeforePrint);
            // 
            // EquipmentItemsReportSubReport
            // 
            this.EquipmentItemsReportSubReport.Location = new System.Drawing.Point(0, 127);
            this.EquipmentItemsReportSubReport.Name = "EquipmentItemsReportSubReport";
            this.EquipmentItemsReportSubReport.ReportSource = this.listReport1;
            this.EquipmentItemsReportSubReport.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this._equipmentList_BeforePrint);
            // 
            // subreport1
            // 
            this.subreport1.Location = new System.Drawing.Point(0, 192);
            this.subreport1.Name = "subreport1";
            this.subreport1.ReportSource = this._calculationListHorisontalReport1;
            this.subreport1.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this._calculationList_BeforePrint);
            // 
            // priceListSubreport
            // 
            this.priceListSubreport.Location = new System.Drawing.Point(0, 225);
            this.priceListSubreport.Name = "priceListSubreport";
            this.priceListSubreport.ReportSource = this.priceListReport1;
            this.priceListSubreport.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this._priceList_BeforePrint);
            // 
            // subreport2
            // 
            this.subreport2.Location = new System.Drawing.Point(0, 292);
            this.subreport2.Name = "subreport2";
            this.subreport2.ReportSource = this.description1;
            this.subreport2.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this._description_BeforePrint);
            // 
            // _warningsSubReport
            // 
            this._warningsSubReport.Location = new System.Drawing.Point(0, 258);
            this._warningsSubReport.Name = "_warningsSubReport";
            this._warningsSubReport.ReportSource = this.systemWarningsReport1;
            this._warningsSubReport.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this._systemWarnings_BeforePrint);
            // 
            // subreport3
            // 
            this.subreport3.Location = new System.Drawing.Point(0, 95);
            this.subreport3.Name = "subreport3";
            this.subreport3.ReportSource = this.projectWiringDiagramPage1;
            this.subreport3.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this._systemWiring_BeforePrint);
            // 
            // _systemGroupReportSubrepor
            // 
            this._systemGroupReportSubrepor.Location = new System.Drawing.Point(0, 65);
            this._systemGroupReportSubrepor.Name = "_systemGroupReportSubrepor";
            this._systemGroupReportSubrepor.ReportSource = this.systemGroupReport1;
            this._systemGroupReportSubrepor.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this._systemGroup_BeforePrint);
            // 
            // _contentsSubreport
            // 
            this._contentsSubreport.Location = new System.Drawing.Point(0, 33);
            this._contentsSubreport.Name = "_contentsSubreport";
            this._contentsSubreport.ReportSource = this.contentsPageReport1;
            this._contentsSubreport.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this._contentList_BeforePrint);
            // 
            // _titleSubreport
            // 
            this._titleSubreport.Location = new System.Drawing.Point(0, 0);
            this._titleSubreport.Name = "_titleSubreport";
            this._titleSubreport.ReportSource = this.titlePageReport1;
            this._titleSubreport.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this._titlePage_BeforePrint);
            // 
            // TopMargin
            // 
            this.TopMargin.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLine1,
            this.xrPictureBox2,
            this.xrPictureBox1});
            this.TopMargin.Height = 71;
            this.TopMargin.Name = "TopMargin";
            // 
            // xrLine1
            // 
            this.xrLine1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(129)))), ((int)(((byte)(189)))));
            this.xrLine1.LineWidth = 2;
            this.xrLine1.Location = new System.Drawing.Point(0, 67);
            this.xrLine1.Name = "xrLine1";
            this.xrLine1.ParentStyleUsing.UseBorderWidth = false;
            this.xrLine1.ParentStyleUsing.UseForeColor = false;
            this.xrLine1.Size = new System.Drawing.Size(725, 4);
            this.xrLine1.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.TitleMargin_PrintOnPage);
            // 
            // xrPictureBox2
            // 
            this.xrPictureBox2.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Image", this.bindingSource1, "CustomerLogo", "")});
            this.xrPictureBox2.Location = new System.Drawing.Point(558, 25);
            this.xrPictureBox2.Name = "xrPictureBox2";
            this.xrPictureBox2.Size = new System.Drawing.Size(92, 41);
            this.xrPictureBox2.Sizing = DevExpress.XtraPrinting.ImageSizeMode.AutoSize;
            this.xrPictureBox2.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.TitleMargin_PrintOnPage);
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Vrf.Report.Dto.ReportRequests);
            this.bindingSource1.Position = 0;
            // 
            // xrPictureBox1
            // 
            this.xrPictureBox1.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Image", this.bindingSource1, "LorvolinLogo", "")});
            this.xrPictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("xrPictureBox1.Image")));
            this.xrPictureBox1.Location = new System.Drawing.Point(0, 25);
            this.xrPictureBox1.Name = "xrPictureBox1";
            this.xrPictureBox1.Size = new System.Drawing.Size(160, 41);
            this.xrPictureBox1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.Squeeze;
            this.xrPictureBox1.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.TitleMargin_PrintOnPage);
            // 
            // BottomMargin
            // 
            this.BottomMargin.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel7,
            this.xrLabel2,
            this.xrLabel6,
            this.xrLabel4,
            this.xrLabel1,
            this.xrPageInfo1});
            this.BottomMargin.Height = 80;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.BottomMargin_BeforePrint);
            // 
            // xrLabel7
            // 
            this.xrLabel7.Font = new System.Drawing.Font("Tahoma", 5F, System.Drawing.FontStyle.Italic);
            this.xrLabel7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(95)))), ((int)(((byte)(145)))));
            this.xrLabel7.Location = new System.Drawing.Point(508, 0);
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel7.ParentStyleUsing.UseFont = false;
            this.xrLabel7.ParentStyleUsing.UseForeColor = false;
            this.xrLabel7.Size = new System.Drawing.Size(100, 10);
            // 
            // xrLabel2
            // 
            this.xrLabel2.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.bindingSource1, "ProjectVersion.Name", "")});
            this.xrLabel2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
            this.xrLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(95)))), ((int)(((byte)(145)))));
            this.xrLabel2.Location = new System.Drawing.Point(525, 38);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel2.ParentStyleUsing.UseFont = false;
            this.xrLabel2.ParentStyleUsing.UseForeColor = false;
            this.xrLabel2.Size = new System.Drawing.Size(150, 12);
            this.xrLabel2.Text = "xrLabel2";
            this.xrLabel2.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.TitleMargin_PrintOnPage);
            this.xrLabel2.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrLabel2_BeforePrint);
            // 
            // xrLabel6
            // 
            this.xrLabel6.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.bindingSource1, "Label_Disclaimer", "")});
            this.xrLabel6.Font = new System.Drawing.Font("Tahoma", 6.5F);
            this.xrLabel6.Location = new System.Drawing.Point(8, 12);
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel6.ParentStyleUsing.UseFont = false;
            this.xrLabel6.Size = new System.Drawing.Size(510, 34);
            this.xrLabel6.Text = "xrLabel6";
            this.xrLabel6.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.TitleMargin_PrintOnPage);
            // 
            // xrLabel4
            // 
            this.xrLabel4.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.bindingSource1, "Metadata.ReportDate", "")});
            this.xrLabel4.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
            this.xrLabel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(95)))), ((int)(((byte)(145)))));
            this.xrLabel4.Location = new System.Drawing.Point(525, 25);
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel4.ParentStyleUsing.UseFont = false;
            this.xrLabel4.ParentStyleUsing.UseForeColor = false;
            this.xrLabel4.Size = new System.Drawing.Size(150, 12);
            this.xrLabel4.Text = "xrLabel4";
            this.xrLabel4.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.TitleMargin_PrintOnPage);
            // 
            // xrLabel1
            // 
            this.xrLabel1.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.bindingSource1, "Metadata.ProjectName.Value", "")});
            this.xrLabel1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
            this.xrLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(95)))), ((int)(((byte)(145)))));
            this.xrLabel1.Location = new System.Drawing.Point(525, 12);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.ParentStyleUsing.UseFont = false;
            this.xrLabel1.ParentStyleUsing.UseForeColor = false;
            this.xrLabel1.Size = new System.Drawing.Size(150, 12);
            this.xrLabel1.Text = "xrLabel1";
            this.xrLabel1.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.TitleMargin_PrintOnPage);
            this.xrLabel1.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrLabel1_BeforePrint);
            // 
            // xrPageInfo1
            // 
            this.xrPageInfo1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.xrPageInfo1.Location = new System.Drawing.Point(322, 38);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo1.PageInfo = DevExpress.XtraPrinting.PageInfo.NumberOfTotal;
            this.xrPageInfo1.ParentStyleUsing.UseFont = false;
            this.xrPageInfo1.Size = new System.Drawing.Size(34, 25);
            this.xrPageInfo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrPageInfo1.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.TitleMargin_PrintOnPage);
            // 
            // MainReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.DataSource = this.bindingSource1;
            this.Margins = new System.Drawing.Printing.Margins(100, 50, 71, 80);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.ShrinkSubReportIconArea = false;
            ((System.ComponentModel.ISupportInitialize)(this.summaryEquipmentListReport1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listReport1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._calculationListHorisontalReport1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.priceListReport1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.description1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.systemWarningsReport1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.projectWiringDiagramPage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.systemGroupReport1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contentsPageReport1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.titlePageReport1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
