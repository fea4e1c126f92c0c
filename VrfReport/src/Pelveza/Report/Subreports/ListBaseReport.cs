/*
 * Switches the report background between two colours each time the inner table prints.
 */
namespace Vrf.Report.Subreports
{
    public class ListBaseReport : DevExpress.XtraReports.UI.XtraReport
    {
        private bool _isMainColor;

        protected void innerTable_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // The field starts false, so the first print gets the main colour.
            _isMainColor = !_isMainColor;
            this.BackColor = _isMainColor ? Sources.MainColor : Sources.AlterColor;
        }
    }

}
