/*
 * Decides, just before each part of the report prints, whether it appears, using the first
 * ReportRequest of the report's ReportRequests data source. The Detail band stacks the title,
 * contents, system group, wiring diagram, equipment list, summary equipment list, calculation,
 * price list, warnings and description subreports from top to bottom, and each one's BeforePrint
 * handler here reads the PrintOptions flags and either suppresses that subreport or hands it the
 * main report's data source through _subreport_BeforePrint. The page-break handlers apply the same
 * flags to decide whether a break is emitted. The margin handlers keep the header and footer
 * content off the first page.
 */
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Vrf.Report.Dto;
using Vrf.Report.Subreports;
using Subreport = DevExpress.XtraReports.UI.Subreport;

namespace Vrf.Report
{
    public partial class MainReport : XtraReport
    {
        /// <summary>
        /// Read and then set to true by BottomMargin_BeforePrint, so the bottom margin band is
        /// hidden the first time it is prepared and shown on every later call; a second document
        /// built from the same instance starts with it already true.
        /// </summary>
        bool isShowMargin = false;

        public MainReport()
        {
            InitializeComponent();
        }

        #region Subreports events

        /// <summary>
        /// Shared binding step: gives the subreport's inner report the same data source as the
        /// report that holds it, so every section binds to the same ReportRequests list. A sender
        /// that is not a Subreport is ignored.
        /// </summary>
        private void _subreport_BeforePrint(object sender, PrintEventArgs e)
        {
            Subreport subreport = sender as Subreport;
            if (subreport != null)
            {
                subreport.ReportSource.DataSource = subreport.Report.DataSource;
            }
        }

        private void _systemGroup_BeforePrint(object sender, PrintEventArgs e)
        {
            Subreport subreport = sender as Subreport;
            if (subreport != null)
            {
                // Direct cast: the containing report's DataSource must be a ReportRequests,
                // otherwise an InvalidCastException is thrown here.
                ReportRequests reportRequests = (ReportRequests)subreport.Report.DataSource;
                // With an empty list or no systems in the first request no branch runs, so the
                // subreport is neither cancelled nor rebound by this handler.
                if (reportRequests.Count > 0)
                {
                    ReportRequest reportRequest = reportRequests[0];
                    if (reportRequest.Systems.Count > 0)
                    {
                        // WholeSelection true binds and prints the group section; false cancels it
                        // for this print.
                        if (reportRequest.PrintOptions.WholeSelection)
                        {
                            _subreport_BeforePrint(sender, e);
                            subreport.ReportSource.DataSource = subreport.Report.DataSource;
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// With systems present, the break is cancelled when WholeSelection is off, or when it is
        /// on but none of the six later sections (description, warnings, price list, calculation,
        /// equipment list, wiring) is selected. With no systems the break is never cancelled.
        /// </summary>
        private void xrPageBreak3_BeforePrint(object sender, PrintEventArgs e)
        {
            var reportRequest = GetReportRequest();
            if (reportRequest.Systems.Count > 0)
            {
                if (!reportRequest.PrintOptions.WholeSelection)
                {
                    e.Cancel = true;
                }
                else
                {
                    if (!reportRequest.PrintOptions.Description &&
                        !reportRequest.PrintOptions.HasWarnings &&
                        !reportRequest.PrintOptions.PriceList &&
                        !reportRequest.PrintOptions.CalculationResults &&
                        !reportRequest.PrintOptions.EquipmentList &&
                        !reportRequest.PrintOptions.ProjectWiring)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// The wiring diagram prints whenever the first request carries a non-null
        /// ProjectWiringDiagram; PrintOptions.ProjectWiring is not consulted, and when the diagram
        /// is null the subreport is left as it is rather than cancelled.
        /// </summary>
        private void _systemWiring_BeforePrint(object sender, PrintEventArgs e)
        {
            Subreport subreport = sender as Subreport;
            if (subreport != null)
            {
                ReportRequests reportRequests = (ReportRequests)subreport.Report.DataSource;
                if (reportRequests.Count > 0 && reportRequests[0].ProjectWiringDiagram != null)
                {
                    _subreport_BeforePrint(sender, e);
                    subreport.ReportSource.DataSource = subreport.Report.DataSource;
                }
            }
        }

        /// <summary>
        /// Warnings are hidden by setting Visible to false rather than cancelling the event, and
        /// unlike the price list and description no system count is checked.
        /// </summary>
        private void _systemWarnings_BeforePrint(object sender, PrintEventArgs e)
        {
            Subreport subreport = sender as Subreport;
            if (subreport != null)
            {
                ReportRequests reportRequests = (ReportRequests)subreport.Report.DataSource;
                if (reportRequests.Count > 0)
                {
                    if (reportRequests[0].PrintOptions.HasWarnings)
                    {
                        _subreport_BeforePrint(sender, e);
                        subreport.ReportSource.DataSource = subreport.Report.DataSource;
                    }
                    else
                    {
                        subreport.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Needs at least one system in the first request: PriceList true binds the section, false
        /// cancels it, and with no systems nothing is changed.
        /// </summary>
        private void _priceList_BeforePrint(object sender, PrintEventArgs e)
        {
            Subreport subreport = sender as Subreport;
            if (subreport != null)
            {
                ReportRequests reportRequests = (ReportRequests)subreport.Report.DataSource;
                if (reportRequests.Count > 0)
                {
                    ReportRequest reportRequest = reportRequests[0];
                    if (reportRequest.Systems.Count > 0)
                    {
                        if (reportRequest.PrintOptions.PriceList)
                        {
                            _subreport_BeforePrint(sender, e);
                            subreport.ReportSource.DataSource = subreport.Report.DataSource;
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// With systems present the break is kept only when PriceList is on and at least one of
        /// Description or HasWarnings is on; for example PriceList and HasWarnings true keeps it,
        /// PriceList alone cancels it.
        /// </summary>
        private void xrPageBreak9_BeforePrint(object sender, PrintEventArgs e)
        {
            var reportRequest = GetReportRequest();
            if (reportRequest.Systems.Count > 0)
            {
                if (!reportRequest.PrintOptions.PriceList)
                {
                    e.Cancel = true;
                }
                else
                {
                    if (!reportRequest.PrintOptions.Description && !reportRequest.PrintOptions.HasWarnings)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same rule as the price list, except an unselected description is hidden through Visible
        /// instead of cancelled.
        /// </summary>
        private void _description_BeforePrint(object sender, PrintEventArgs e)
        {
            Subreport subreport = sender as Subreport;
            if (subreport != null)
            {
                ReportRequests reportRequests = (ReportRequests)subreport.Report.DataSource;
                if (reportRequests.Count > 0)
                {
                    ReportRequest reportRequest = reportRequests[0];
                    if (reportRequest.Systems.Count > 0)
                    {
                        if (reportRequest.PrintOptions.Description)
                        {
                            _subreport_BeforePrint(sender, e);
                            subreport.ReportSource.DataSource = subreport.Report.DataSource;
                        }
                        else
                        {
                            subreport.Visible = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gated only by EquipmentList; the number of systems is not checked.
        /// </summary>
        private void _equipmentList_BeforePrint(object sender, PrintEventArgs e)
        {
            Subreport subreport = sender as Subreport;
            if (subreport != null)
            {
                ReportRequests reportRequests = (ReportRequests)subreport.Report.DataSource;
                if (reportRequests.Count > 0)
                {
                    if (reportRequests[0].PrintOptions.EquipmentList)
                    {
                        _subreport_BeforePrint(sender, e);
                        subreport.ReportSource.DataSource = subreport.Report.DataSource;
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// For example EquipmentList and CalculationResults true with the rest false: the inner
        /// test fails because CalculationResults is true, so the break prints; with EquipmentList
        /// alone it is cancelled.
        /// </summary>
        private void xrPageBreak4_BeforePrint(object sender, PrintEventArgs e)
        {
            var reportRequest = GetReportRequest();
            if (reportRequest.Systems.Count > 0)
            {
                if (!reportRequest.PrintOptions.EquipmentList)
                {
                    e.Cancel = true;
                }
                else
                {
                    if (!reportRequest.PrintOptions.Description &&
                        !reportRequest.PrintOptions.HasWarnings &&
                        !reportRequest.PrintOptions.PriceList &&
                        !reportRequest.PrintOptions.CalculationResults)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Cancels only when systems exist and all five listed flags are off; WholeSelection and
        /// ProjectWiring play no part here.
        /// </summary>
        private void xrPageBreak8_BeforePrint(object sender, PrintEventArgs e)
        {
            var reportRequest = GetReportRequest();
            if (reportRequest.Systems.Count > 0 &&
                !reportRequest.PrintOptions.Description &&
                !reportRequest.PrintOptions.HasWarnings &&
                !reportRequest.PrintOptions.PriceList &&
                !reportRequest.PrintOptions.CalculationResults &&
                !reportRequest.PrintOptions.EquipmentList)
            {
                e.Cancel = true;
            }
        }

        private void _titlePage_BeforePrint(object sender, PrintEventArgs e)
        {
            Subreport subreport = sender as Subreport;
            if (subreport != null)
            {
                // NumberOfSystems.Value is compared with the literal string "NULL"; equality
                // cancels the title page, and TitleMargin_PrintOnPage uses the same test to decide
                // whether page one carries header and footer content.
                ReportRequest item = GetReportRequest();
                if (item.Metadata.NumberOfSystems.Value != "NULL")
                {
                    _subreport_BeforePrint(sender, e);
                    subreport.ReportSource.DataSource = subreport.Report.DataSource;
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        #endregion

        /// <summary>
        /// Returns the first element when the report's own DataSource is a non-empty
        /// ReportRequests, and null for any other data source or an empty list.
        /// </summary>
        private ReportRequest GetReportRequest()
        {
            ReportRequests dataSource = DataSource as ReportRequests;
            if (dataSource != null && dataSource.Count > 0)
            {
                return dataSource[0];
            }
            return null;
        }

        private void _calculationList_BeforePrint(object sender, PrintEventArgs e)
        {
            Subreport subreport = sender as Subreport;
            if (subreport != null)
            {
                // Reads the request from this report's DataSource rather than from the sender's
                // containing report as the other section handlers do.
                ReportRequest reportRequest = GetReportRequest();
                if (reportRequest.Systems.Count > 0)
                {
                    if (reportRequest.PrintOptions.CalculationResults)
                    {
                        _subreport_BeforePrint(sender, e);
                        subreport.ReportSource.DataSource = subreport.Report.DataSource;
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        private void _contentList_BeforePrint(object sender, PrintEventArgs e)
        {
            Subreport subreport = sender as Subreport;
            if (subreport != null)
            {
                ReportRequest reportRequest = GetReportRequest();
                if (reportRequest.Systems.Count > 0)
                {
                    // The contents page is cancelled only when all eight flags are false; a single
                    // true flag, such as only SummaryEquipmentList, keeps it. CoverPage is not
                    // among them.
                    if (!reportRequest.PrintOptions.Description &&
                        !reportRequest.PrintOptions.HasWarnings &&
                        !reportRequest.PrintOptions.PriceList &&
                        !reportRequest.PrintOptions.CalculationResults &&
                        !reportRequest.PrintOptions.EquipmentList &&
                        !reportRequest.PrintOptions.ProjectWiring &&
                        !reportRequest.PrintOptions.WholeSelection &&
                        !reportRequest.PrintOptions.SummaryEquipmentList)

                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        _subreport_BeforePrint(sender, e);
                        subreport.ReportSource.DataSource = subreport.Report.DataSource;
                    }
                }
            }
        }

        /// <summary>
        /// The branches differ by system count: with systems, the break depends only on
        /// CalculationResults; with zero systems, it is cancelled when Description, HasWarnings and
        /// PriceList are all off.
        /// </summary>
        private void xrPageBreak5_BeforePrint(object sender, PrintEventArgs e)
        {
            var reportRequest = GetReportRequest();
            if (reportRequest.Systems.Count > 0)
            {
                if (!reportRequest.PrintOptions.CalculationResults)
                {
                    e.Cancel = true;
                }
            }
            else
            {
                if (!reportRequest.PrintOptions.Description &&
                    !reportRequest.PrintOptions.HasWarnings &&
                    !reportRequest.PrintOptions.PriceList)
                {
                    e.Cancel = true;
                }
            }
        }


        /// <summary>
        /// Visibility is assigned from the flag before the flag changes, so the first call yields
        /// false and every later call true.
        /// </summary>
        private void BottomMargin_BeforePrint(object sender, PrintEventArgs e)
        {
            ((MarginBand)sender).Visible = isShowMargin;
            isShowMargin = true;
        }

        /// <summary>
        /// Attached to every header and footer control. When NumberOfSystems is not "NULL" each
        /// control is cancelled on page index 0 and prints on all other pages; when it is "NULL"
        /// the title page is cancelled and the controls print on every page including the first.
        /// </summary>
        private void TitleMargin_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            var reportRequest = GetReportRequest();
            if (reportRequest.Metadata.NumberOfSystems.Value != "NULL")
            {
                e.Cancel = e.PageIndex == 0;
            }
        }

        /// <summary>
        /// Performs the same data source hand-off as _subreport_BeforePrint.
        /// </summary>
        private void _subreport_Description(object sender, PrintEventArgs e)
        {
            Subreport subreport = sender as Subreport;
            if (subreport != null)
            {
                subreport.ReportSource.DataSource = subreport.Report.DataSource;
            }
        }

        private void xrLabel1_BeforePrint(object sender, PrintEventArgs e)
        {
            // Only the first line of the label's text is measured. Text over 25 characters becomes
            // its first 22 plus "...", which is 25 again; a 30-character name keeps 22 characters.
            // Shorter text is left untouched.
            string value = ((XRLabel)sender).Lines[0].ToString();
            if (value.Length > 25)
            {
                value = value.Substring(0, 22) + "...";
                ((XRLabel)sender).Text = value;
            }
        }

        /// <summary>
        /// Leaves the event alone, so the break it is attached to always prints.
        /// </summary>
        private void xrPageBreak6_BeforePrint(object sender, PrintEventArgs e)
        {
        }

        private void xrLabel2_BeforePrint(object sender, PrintEventArgs e)
        {
            // Replaces the text bound to ProjectVersion.Name with the current row's name and value
            // joined by a space, so Name "A" and Value "B" give "A B".
            ReportRequest item = GetCurrentRow() as ReportRequest;
            ((XRLabel)sender).Text = item.ProjectVersion.Name + " " + item.ProjectVersion.Value;
        }

        /// <summary>
        /// Same test as xrPageBreak8_BeforePrint, but ProjectWiring and WholeSelection must also be
        /// off before the break is cancelled.
        /// </summary>
        private void xrPageBreak2_BeforePrint(object sender, PrintEventArgs e)
        {
            var reportRequest = GetReportRequest();
            if (reportRequest.Systems.Count > 0 &&
                !reportRequest.PrintOptions.Description &&
                !reportRequest.PrintOptions.HasWarnings &&
                !reportRequest.PrintOptions.PriceList &&
                !reportRequest.PrintOptions.CalculationResults &&
                !reportRequest.PrintOptions.EquipmentList &&
                !reportRequest.PrintOptions.ProjectWiring &&
                !reportRequest.PrintOptions.WholeSelection)
            {
                e.Cancel = true;
            }
        }

        private void xrPageBreak1_BeforePrint(object sender, PrintEventArgs e)
        {
            var reportRequest = GetReportRequest();
            if (reportRequest.Systems.Count > 0)
            {
                // && binds tighter than ||, so the break is cancelled when all seven content flags
                // are off, or whenever CoverPage is off. EquipmentList true with CoverPage false
                // cancels it; EquipmentList and CoverPage both true keep it.
                if (!reportRequest.PrintOptions.Description &&
                    !reportRequest.PrintOptions.HasWarnings &&
                    !reportRequest.PrintOptions.PriceList &&
                    !reportRequest.PrintOptions.CalculationResults &&
                    !reportRequest.PrintOptions.EquipmentList &&
                    !reportRequest.PrintOptions.ProjectWiring &&
                    !reportRequest.PrintOptions.WholeSelection ||
                    !reportRequest.PrintOptions.CoverPage)
                {
                    e.Cancel = true;
                }
            }
        }

        private void OnSummaryEquipmentListBeforePrint(object sender, PrintEventArgs e)
        {
            // A hard cast, unlike the other handlers' as-check, so any sender other than a
            // Subreport throws. The section is gated only by SummaryEquipmentList, with no system
            // count check.
            var subreport = (Subreport)sender;
            var reportRequests = (ReportRequests)subreport.Report.DataSource;
            if (reportRequests.Count > 0)
            {
                if (reportRequests[0].PrintOptions.SummaryEquipmentList)
                {
                    _subreport_BeforePrint(sender, e);
                    subreport.ReportSource.DataSource = subreport.Report.DataSource;
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }
    }
}
