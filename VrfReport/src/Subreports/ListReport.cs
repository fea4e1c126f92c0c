/*
 * Lays out a list page in three bands. The report header, which breaks to a new page, carries the
 * title and reports its page to the contents when printed. The detail band prints each system's
 * name and column headers. A nested detail report repeats one unit row per unit and prints nothing
 * for a system without units.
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
    /// Equipment list: a title, then for each system its name, a header row and one row per unit
    /// (code, type, model, quantity), rows in alternating shades.
    /// </summary>
    public class ListReport : ListBaseReport
    {
        /// <summary>
        /// Contents entry whose page number the title fills in when it prints.
        /// </summary>
        private readonly VrfLocalization _contentItem;
        private IContainer components;
        private BindingSource bindingSource1;
        private ReportHeaderBand ReportHeader;
        private XRLabel titleLabel;
        private DetailBand Detail;
        private XRLabel systemNameLabel;
        private XRTable headerTable;
        private DetailReportBand UnitsReport;
        private DetailBand UnitsDetail;
        private XRTable unitTable;

        /// <summary>
        /// The default list shows code, type, model and quantity of the EquipmentSystems'
        /// Equipments.
        /// </summary>
        public ListReport() : this("EquipmentSystems", "Equipments", "Label_EquipmentList", VrfLocalization.EquipmentList, false)
        {
        }

        /// <summary>
        /// Lists the units held in unitsMember of each system in systemsMember; with prices, the
        /// type column gives way to the price.
        /// </summary>
        protected ListReport(string systemsMember, string unitsMember, string titleMember, VrfLocalization contentItem, bool withPrice)
        {
            _contentItem = contentItem;
            InitializeComponent(systemsMember, unitsMember, titleMember, withPrice);
        }

        /// <summary>
        /// Runs for each page the title prints on. It passes the data source and page index so that
        /// _contentItem gets its page number.
        /// </summary>
        private void titleLabel_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            ContentHelper.FillPageNumber(DataSource, e.PageIndex, _contentItem);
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
        /// withPrice shifts the header labels and the unit cells together: code, model, qty, price
        /// instead of code, type, model, qty. Both rows must change in step so the headers stay
        /// over their values.
        /// </summary>
        private void InitializeComponent(string systemsMember, string unitsMember, string titleMember, bool withPrice)
        {
            string units = systemsMember + "." + unitsMember;
            components = new Container();
            bindingSource1 = new BindingSource(components);
            bindingSource1.DataSource = typeof(ReportRequests);

            ReportHeader = new ReportHeaderBand();
            titleLabel = PageControls.Title(bindingSource1, titleMember, 5);
            titleLabel.PrintOnPage += new PrintOnPageEventHandler(titleLabel_PrintOnPage);
            ReportHeader.Controls.Add(titleLabel);
            ReportHeader.Height = 35;
            ReportHeader.Name = "ReportHeader";
            ReportHeader.PageBreak = PageBreak.BeforeBand;

            Detail = new DetailBand();
            systemNameLabel = PageControls.Label(bindingSource1, systemsMember + ".Name.Value", 0, 5, 675, 20, 9.75F, FontStyle.Bold);
            headerTable = PageControls.Table(0, 30, PageControls.Row(
                PageControls.HeaderCell(bindingSource1, systemsMember + ".Label_Code", 100),
                PageControls.HeaderCell(bindingSource1, systemsMember + (withPrice ? ".Label_Model" : ".Label_Type"), 225),
                PageControls.HeaderCell(bindingSource1, systemsMember + (withPrice ? ".Label_Qty" : ".Label_Model"), 225),
                PageControls.HeaderCell(bindingSource1, systemsMember + (withPrice ? ".Label_Price" : ".Label_Qty"), 125)));
            Detail.Controls.AddRange(new XRControl[] { systemNameLabel, headerTable });
            Detail.Height = 50;
            Detail.Name = "Detail";

            UnitsReport = new DetailReportBand();
            UnitsDetail = new DetailBand();
            XRTableRow unitRow = PageControls.Row(
                PageControls.Cell(bindingSource1, units + ".Code.Value", 100),
                PageControls.Cell(bindingSource1, units + (withPrice ? ".Model.Value" : ".Type.Value"), 225),
                PageControls.Cell(bindingSource1, units + (withPrice ? ".Qty.Value" : ".Model.Value"), 225),
                PageControls.Cell(bindingSource1, units + (withPrice ? ".Price.Value" : ".Qty.Value"), 125));
            unitRow.BeforePrint += new PrintEventHandler(innerTable_BeforePrint);
            unitTable = PageControls.Table(0, 0, unitRow);
            UnitsDetail.Controls.Add(unitTable);
            UnitsDetail.Height = 20;
            UnitsDetail.Name = "UnitsDetail";
            UnitsReport.Bands.Add(UnitsDetail);
            UnitsReport.DataMember = units;
            UnitsReport.Name = "UnitsReport";
            UnitsReport.PrintOnEmptyDataSource = false;

            Bands.AddRange(new Band[] { ReportHeader, Detail, UnitsReport });
            DataMember = systemsMember;
            DataSource = bindingSource1;
            Margins = new Margins(100, 50, 71, 80);
            PageHeight = 1169;
            PageWidth = 827;
            PaperKind = PaperKind.A4;
        }
    }
}
