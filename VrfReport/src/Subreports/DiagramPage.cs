using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using Vrf.Report.Dto;

namespace Vrf.Report.Subreports
{
    /// <summary>
    /// One page per diagram of the system: the diagram's name over the diagram, turned a quarter
    /// turn to fill the page.
    /// </summary>
    public class DiagramPage : XtraReport, ISystemSubreport
    {
        private IContainer components;
        private BindingSource bindingSource1;
        private DetailBand Detail;
        private XRLabel nameLabel;
        private VrfDiagram diagram;

        public DiagramPage() : this("Diagrams")
        {
        }

        /// <summary>
        /// Shows the diagrams held in diagramsMember of the system.
        /// </summary>
        protected DiagramPage(string diagramsMember)
        {
            InitializeComponent(diagramsMember);
        }

        public ReportRequests Requests { get; set; }

        /// <summary>
        /// The label's tag holds the diagram's DiagramInfo, which names the contents entry.
        /// </summary>
        private void nameLabel_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            ContentHelper.FillPageNumber(sender, Requests, e.PageIndex);
        }

        /// <summary>
        /// A drawn diagram learns the page it is printed on before it draws.
        /// </summary>
        private void diagram_BeforePrint(object sender, PrintEventArgs e)
        {
            DiagramInfo diagramInfo = diagram.Tag as DiagramInfo;
            if (diagramInfo != null && diagramInfo.DiagramDrower != null)
                diagramInfo.DiagramDrower.SetPrintSize(PageWidth, PageHeight, Margins);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent(string diagramsMember)
        {
            components = new Container();
            bindingSource1 = new BindingSource(components);
            bindingSource1.DataSource = typeof(ReportSystem);

            Detail = new DetailBand();
            nameLabel = PageControls.Title(bindingSource1, diagramsMember + ".Name.Value", 0);
            nameLabel.DataBindings.Add(new XRBinding("Tag", bindingSource1, diagramsMember + ".DiagramId", ""));
            nameLabel.PrintOnPage += new PrintOnPageEventHandler(nameLabel_PrintOnPage);
            diagram = new VrfDiagram { Location = new Point(0, 30), Size = new Size(675, 900) };
            diagram.DataBindings.Add(new XRBinding("Tag", bindingSource1, diagramsMember + ".DiagramId", ""));
            diagram.BeforePrint += new PrintEventHandler(diagram_BeforePrint);
            Detail.Controls.AddRange(new XRControl[] { nameLabel, diagram });
            Detail.Height = 930;
            Detail.Name = "Detail";
            Detail.PageBreak = PageBreak.BeforeBand;

            Bands.AddRange(new Band[] { Detail });
            DataMember = diagramsMember;
            DataSource = bindingSource1;
            Margins = new Margins(100, 50, 71, 80);
            PageHeight = 1169;
            PageWidth = 827;
            PaperKind = PaperKind.A4;
        }
    }
}
