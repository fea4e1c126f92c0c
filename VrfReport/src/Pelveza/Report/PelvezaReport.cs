/*
 * Builds a report for one request and shows it in a maximized modal preview. The request is kept
 * in static state, readable through GetReportRequest, and the translation provider is set before
 * building.
 */
using System;
using Pelveza.Report.Dto;
using Pelveza.Report.Internals;

namespace Pelveza.Report
{
	public static class PelvezaReport
	{
		private static ReportRequest _reportRequest;

		public static ReportRequest GetReportRequest()
		{
			return _reportRequest;
		}

		public static void Run(ReportRequest request, ITranslationProvider tProvider, Action doStopProgressBar)
		{
			_reportRequest = request;

			PelvezaLocalizationManager.TranslationProvider = tProvider;

			using (MainReport report = new MainReport())
			{
				report.DataSource = new ReportRequests { request };
				// Builds twice: first with the request's existing build mode, then again after
				// switching it to Final.
				report.CreateDocument();
				request.BuildReportMode = BuildLevel.Final;
				report.CreateDocument();

				// The cursor is reset only when a callback is given.
				if (doStopProgressBar != null)
				{
					doStopProgressBar();

					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				}

				using (var printPreviewDocumentForm = new PelvezaPrintPreviewForm(request, report) { WindowState = System.Windows.Forms.FormWindowState.Maximized })
				{
					printPreviewDocumentForm.ShowDialog();
				}
			}
		}
	}
}
