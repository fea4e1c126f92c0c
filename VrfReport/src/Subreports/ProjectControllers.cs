/*
 * Repeats a detail band for each entry of a ReportSystem's ProjectControllers list. Each band
 * shows a bold name cell beside a right-aligned quantity, then the controller's description below.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace Vrf.Report.Subreports
{
    /// <summary>
    /// The system's project controllers that have a description: name and quantity, then the
    /// description, like the Regulation page.
    /// </summary>
    public class ProjectControllers : XtraReport
    {
        private IContainer components;
        private BindingSource bindingSource1;
        private DetailBand Detail;
        private XRTable xrTable1;
        private XRLabel xrLabel1;

        public ProjectControllers()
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

        /// <summary>
        /// The cells of 337 and 338 sum to 675, the width of the other pages. The description
        /// starts at 25, just under the 20-high row. No paper size is set here, and the margins
        /// differ from the A4 pages.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            bindingSource1 = new BindingSource(components);
            bindingSource1.DataSource = typeof(Dto.ReportSystem);

            Detail = new DetailBand();
            XRTableCell qtyCell = PageControls.Cell(bindingSource1, "ProjectControllers.Qty", 338);
            qtyCell.TextAlignment = TextAlignment.MiddleRight;
            xrTable1 = PageControls.Table(0, 0, PageControls.Row(PageControls.HeaderCell(bindingSource1, "ProjectControllers.NameController", 337), qtyCell));
            xrLabel1 = PageControls.Label(bindingSource1, "ProjectControllers.DescriptionAboutController.Value", 0, 25, 675, 30, 8.25F, FontStyle.Regular);
            Detail.Controls.AddRange(new XRControl[] { xrTable1, xrLabel1 });
            Detail.Height = 60;
            Detail.Name = "Detail";

            Bands.AddRange(new Band[] { Detail });
            DataMember = "ProjectControllers";
            DataSource = bindingSource1;
            Margins = new Margins(100, 70, 100, 100);
        }
    }
}
