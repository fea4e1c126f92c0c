/*
 * Prints one A4 page that starts on a page break: a title label over a VrfDiagram control whose
 * Tag is bound to ProjectWiringDiagram.DiagramId, both read from a ReportRequests binding source.
 * Each time the title prints, ContentHelper.FillPageNumber gets the data source, that page's index
 * and the wiring-diagram text of VrfLocalization.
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
    /// The project's wiring diagram on a page of its own, under its title.
    /// </summary>
    public class ProjectWiringDiagramPage : XtraReport
    {
        private IContainer components;
        private BindingSource bindingSource1;
        private DetailBand Detail;
        private XRLabel titleLabel;
        private VrfDiagram diagram;

        public ProjectWiringDiagramPage()
        {
            InitializeComponent();
        }

        private void titleLabel_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            ContentHelper.FillPageNumber(DataSource, e.PageIndex, VrfLocalization.ProjectWiringDiagram);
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
            titleLabel = PageControls.Title(bindingSource1, "Label_ProjectWiringDiagram", 0);
            titleLabel.PrintOnPage += new PrintOnPageEventHandler(titleLabel_PrintOnPage);
            diagram = new VrfDiagram { Location = new Point(0, 30), Size = new Size(675, 900) };
            diagram.DataBindings.Add(new XRBinding("Tag", bindingSource1, "ProjectWiringDiagram.DiagramId", ""));
            Detail.Controls.AddRange(new XRControl[] { titleLabel, diagram });
            Detail.Height = 930;
            Detail.Name = "Detail";
            Detail.PageBreak = PageBreak.BeforeBand;

            Bands.AddRange(new Band[] { Detail });
            DataSource = bindingSource1;
            Margins = new Margins(100, 50, 71, 80);
            PageHeight = 1169;
            PageWidth = 827;
            PaperKind = PaperKind.A4;
        }
    }
}
