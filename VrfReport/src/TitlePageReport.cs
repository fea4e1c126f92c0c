/*
 * Builds the cover page from a ReportRequests binding source: two logo pictures in the top
 * corners, the print-form title centred in large bold type, and a table of project name, author,
 * number of systems, version and report date. A page break follows, so the next content starts on
 * a new page.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Vrf.Report.Dto;
using Vrf.Report.Subreports;

namespace Vrf.Report
{
    /// <summary>
    /// Cover page: both logos, the form title and the project's metadata, then a page break.
    /// </summary>
    public class TitlePageReport : XtraReport
    {
        private IContainer components;
        private DetailBand Detail;
        private BindingSource bindingSource1;
        private XRPictureBox lorvolinLogo;
        private XRPictureBox customerLogo;
        private XRLabel titleLabel;
        private XRTable metadataTable;

        public TitlePageReport()
        {
            InitializeComponent();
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
            Detail = new DetailBand();
            lorvolinLogo = new XRPictureBox { Location = new Point(0, 0), Size = new Size(160, 41), Sizing = ImageSizeMode.Squeeze };
            lorvolinLogo.DataBindings.Add(new XRBinding("Image", bindingSource1, "LorvolinLogo", ""));
            customerLogo = new XRPictureBox { Location = new Point(515, 0), Size = new Size(160, 41), Sizing = ImageSizeMode.Squeeze };
            customerLogo.DataBindings.Add(new XRBinding("Image", bindingSource1, "CustomerLogo", ""));
            titleLabel = PageControls.Label(bindingSource1, "Label_PrintFormTitle", 0, 200, 675, 40, 20F, FontStyle.Bold);
            titleLabel.ForeColor = PageControls.TitleColor;
            titleLabel.TextAlignment = TextAlignment.MiddleCenter;
            metadataTable = PageControls.Table(100, 300,
                PageControls.NameValueRow(bindingSource1, "Metadata.ProjectName", 200, 275),
                PageControls.NameValueRow(bindingSource1, "Metadata.Author", 200, 275),
                PageControls.NameValueRow(bindingSource1, "Metadata.NumberOfSystems", 200, 275),
                PageControls.NameValueRow(bindingSource1, "Metadata.VrfVersion", 200, 275),
                PageControls.Row(PageControls.HeaderCell(bindingSource1, "Label_Date", 200), PageControls.Cell(bindingSource1, "Metadata.ReportDate", 275)));
            Detail.Controls.AddRange(new XRControl[] { lorvolinLogo, customerLogo, titleLabel, metadataTable });
            Detail.Height = 420;
            Detail.Name = "Detail";
            Detail.PageBreak = PageBreak.AfterBand;
            Bands.AddRange(new Band[] { Detail });
            DataSource = bindingSource1;
            Margins = new Margins(100, 50, 71, 80);
            PageHeight = 1169;
            PageWidth = 827;
            PaperKind = PaperKind.A4;
        }
    }
}
