/*
 * Prints warnings from a ReportRequests binding source. A report header starts a new page and
 * holds the title. The Detail band then prints the name of each entry of Systems, and a nested
 * detail report under it prints one label per entry of that system's Warnings. When the title
 * prints, ContentHelper.FillPageNumber gets the data source, the page index and the warnings text
 * of VrfLocalization.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using Vrf.Report.Dto;
using Vrf.Report.Internals;

namespace Vrf.Report.Subreports
{
    /// <summary>
    /// Warnings: a title, then for each system that has warnings its name and one line per
    /// warning text.
    /// </summary>
    public class SystemWarningsReport : XtraReport
    {
        private IContainer components;
        private BindingSource bindingSource1;
        private ReportHeaderBand ReportHeader;
        private XRLabel titleLabel;
        private DetailBand Detail;
        private XRLabel systemNameLabel;
        private DetailReportBand WarningsReport;
        private DetailBand WarningsDetail;
        private XRLabel warningLabel;

        public SystemWarningsReport()
        {
            InitializeComponent();
        }

        private void titleLabel_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            ContentHelper.FillPageNumber(DataSource, e.PageIndex, VrfLocalization.Warnings);
        }

        /// <summary>
        /// A system whose Warnings is null or empty prints nothing.
        /// </summary>
        private void Detail_BeforePrint(object sender, PrintEventArgs e)
        {
            var system = GetCurrentRow() as ReportSystem;
            // Cancelling hides only the system's name; the nested band does not print on an empty
            // data source, so an empty list adds nothing either.
            e.Cancel = system == null || system.Warnings == null || system.Warnings.Count == 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            bindingSource1 = new BindingSource(components);
            bindingSource1.DataSource = typeof(ReportRequests);

            ReportHeader = new ReportHeaderBand();
            titleLabel = PageControls.Title(bindingSource1, "Label_Warning", 5);
            titleLabel.PrintOnPage += new PrintOnPageEventHandler(titleLabel_PrintOnPage);
            ReportHeader.Controls.Add(titleLabel);
            ReportHeader.Height = 35;
            ReportHeader.Name = "ReportHeader";
            ReportHeader.PageBreak = PageBreak.BeforeBand;

            Detail = new DetailBand();
            systemNameLabel = PageControls.Label(bindingSource1, "Systems.Name.Value", 0, 5, 675, 20, 9.75F, FontStyle.Bold);
            Detail.Controls.Add(systemNameLabel);
            Detail.Height = 25;
            Detail.Name = "Detail";
            Detail.BeforePrint += new PrintEventHandler(Detail_BeforePrint);

            WarningsReport = new DetailReportBand();
            WarningsDetail = new DetailBand();
            warningLabel = PageControls.Label(bindingSource1, "Systems.Warnings.WarningText.Value", 25, 0, 650, 30, 8.25F, FontStyle.Regular);
            WarningsDetail.Controls.Add(warningLabel);
            WarningsDetail.Height = 30;
            WarningsDetail.Name = "WarningsDetail";
            WarningsReport.Bands.Add(WarningsDetail);
            WarningsReport.DataMember = "Systems.Warnings";
            WarningsReport.Name = "WarningsReport";
            WarningsReport.PrintOnEmptyDataSource = false;

            Bands.AddRange(new Band[] { ReportHeader, Detail, WarningsReport });
            DataMember = "Systems";
            DataSource = bindingSource1;
            Margins = new Margins(100, 50, 71, 80);
            PageHeight = 1169;
            PageWidth = 827;
            PaperKind = PaperKind.A4;
        }
    }
}
