/*
 * Builds and shows the report. It stores the request for later lookup through GetReportRequest and
 * installs the translation provider. It then renders the main report twice, first in whatever mode
 * the request carries and then with BuildReportMode set to Final, and opens a modal preview. The
 * form and the report are disposed once the dialog closes.
 */
using System;
using System.Windows.Forms;
using Vrf.Report.Dto;
using Vrf.Report.Internals;

namespace Vrf.Report {
    public static class VrfReport {
        /// <summary>
        /// Static and shared, so each Run call overwrites it; it stays null until the first call.
        /// </summary>
        private static ReportRequest _reportRequest;

        public static ReportRequest GetReportRequest() {
            return _reportRequest;
        }

        public static void Run(ReportRequest request, ITranslationProvider translationProvider, Action doStopProgressBar) {
            _reportRequest = request;
            VrfLocalizationManager.TranslationProvider = translationProvider;
            using (var report = new MainReport()) {
                report.DataSource = new ReportRequests { request };
                report.CreateDocument();
                // This changes the caller's request object, so the request remains in Final mode
                // after Run returns.
                request.BuildReportMode = BuildLevel.Final;
                report.CreateDocument();
                // The callback is optional, and the cursor is reset only when a callback is given.
                if(doStopProgressBar!=null) {
                    doStopProgressBar();
                    Cursor.Current =Cursors.Default;
                }
                using (VrfPrintPreviewForm frm = new VrfPrintPreviewForm(request, report)) {
                    frm.ShowDialog();
                }
            }
        }
    }
}
