using System.Windows.Forms;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports.UI;
using Vrf.Report.Dto;

namespace Vrf.Report
{
    /// <summary>
    /// Maximized preview of the built report, titled with the project's name.
    /// </summary>
    public class VrfPrintPreviewForm : PrintPreviewFormEx
    {
        public VrfPrintPreviewForm(ReportRequest request, XtraReport report)
        {
            PrintingSystem = report.PrintingSystem;
            if (request.Metadata.ProjectName != null)
                Text = request.Metadata.ProjectName.Value;
            WindowState = FormWindowState.Maximized;
        }
    }
}
