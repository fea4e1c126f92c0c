/*
 * Lays out a contents page from the bound requests; before the page header prints, the handler
 * below fills in missing entry page numbers.
 */
using System.Drawing.Printing;
using System.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Vrf.Report.Dto;
using Vrf.Report.Subreports;

namespace Vrf.Report {
	public partial class ContentsPageReport : XtraReport {
		public ContentsPageReport() {
			InitializeComponent();
		}

		void PageHeaderOnBeforePrint(object sender, PrintEventArgs printEventArgs) {
			foreach (ReportRequest repRequest in (ReportRequests)DataSource) {
				// An entry with page number 0 takes its first sub-item's page, e.g. a first
				// sub-item on page 5 gives 5; with no sub-items, or that one also 0, it stays 0.
				foreach (ContentItem contentItem in repRequest.Contents.Where(item => item.PageNumber == 0)) {
					if (contentItem.ContentSubItems.Count > 0 && contentItem.ContentSubItems[0].PageNumber != 0)
						contentItem.PageNumber = contentItem.ContentSubItems[0].PageNumber;
				}
			}
		}

	}
}
