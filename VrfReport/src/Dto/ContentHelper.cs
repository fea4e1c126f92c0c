using System;
using System.Collections.Generic;

using DevExpress.XtraReports.UI;

using Vrf.Report.Internals;

namespace Vrf.Report.Dto {
	/// <summary>Утилиты, связанные с оглавлением отчета*</summary>
	public static class ContentHelper {
		#region Методы, связанные с оглавлением отчета
		/// <summary>Создать из запроса на построение отчета список элементов оглавления*</summary>
		/// <param name="request">Параметры построения отчета*</param>
		public static ContentItems FillContentList(ReportRequest request) {
			ContentItems result = new ContentItems();
			// System entries, each with its own sub-items, come first and only when the whole
			// selection is printed. Project-level entries follow in the order added below.
			if(request.PrintOptions.WholeSelection) {
				foreach(ReportSystem s in request.Systems) {
					ContentItem ci = new ContentItem(s.Name.Value) {
						Id = s.Id
					};
					ci.ContentSubItems.AddRange(CreateSubSubjectList(s, request.Options, request.PrintOptions));
					result.Add(ci);
				}
			}
			if(request.ProjectWiringDiagram != null)
				result.Add(new ContentItem(VrfLocalization.ProjectWiringDiagram));
			bool hasWarnings = false;
			// The warnings entry does not depend on print options. One system with non-null
			// warnings is enough to add it.
			foreach(ReportSystem s in request.Systems) {
				if(s.Warnings != null) {
					hasWarnings = true;
					break;
				}
			}
			if(request.PrintOptions.EquipmentList)
				result.Add(new ContentItem(VrfLocalization.EquipmentList));
			if(request.PrintOptions.CalculationResults)
				result.Add(new ContentItem(VrfLocalization.CalculationTable));
			if(request.PrintOptions.PriceList)
				result.Add(new ContentItem(VrfLocalization.PriceList));
			if(hasWarnings)
				result.Add(new ContentItem(VrfLocalization.Warnings));
			if(request.PrintOptions.Description)
				result.Add(new ContentItem(VrfLocalization.ProjectDescription));
			return result;
		}
		/// <summary>Создать из системы список подпунктов оглавления*</summary>
		/// <param name="system">Система*</param>
		/// <param name="options">Параметры построения отчета по всему проекту*</param>
		/// <param name="printOptions">Метаданные, задающие состав отчета по всей системе*</param>
		static IEnumerable<ContentItem> CreateSubSubjectList(ReportSystem system, ReportOptions options, MetaPrintOptions printOptions) {
			ContentItems result = new ContentItems();
			// Sub-items follow in this order: selection, mounting diagrams, other diagrams, power
			// wiring.
			if(printOptions.Selection) {
				ContentItem subRes = new ContentItem(VrfLocalization.Selection);
				result.Add(subRes);
			}
			foreach(IReportDiagram diag in system.MountingDiagrams) {
				// Each diagram gets its own entry, titled by its name's localization id.
				ContentItem subRes = new ContentItem(diag.Name.LocalizationId);
				result.Add(subRes);
			}
			foreach(IReportDiagram diag in system.Diagrams) {
				ContentItem subRes = new ContentItem(diag.Name.LocalizationId);
				result.Add(subRes);
			}
			if(system.PowerWiring)
				result.Add(new ContentItem(VrfLocalization.SystemPowerWiring));
			return result;
		}
		/// <summary>Заполнить номер страницы пункта оглавления*</summary>
		/// <param name="sender">Метка с тэгом <see cref="Int32"></see>*</param>
		/// <param name="dataSource">Ссылка на все дерево, подлежащее отображению
		/// (тип <see cref="ReportRequests"/>)*</param>
		/// <param name="pageIndex">Номер страницы*</param>
		/// <param name="labelLocalization">Пункт оглавления*</param>
		public static void FillPageNumber(object sender, object dataSource, int pageIndex, VrfLocalization labelLocalization) {
			XRLabel numLabel = (XRLabel)sender;
			// The tag is bound to the system id. Nothing is recorded unless it holds an integer.
			if(numLabel.Tag is Int32) {
				FillPageNumber(dataSource, pageIndex, (int)numLabel.Tag, labelLocalization);
			}
		}
		/// <summary>Заполнить номер страницы пункта оглавления*</summary>
		/// <param name="sender">Метка с тэгом <see cref="DiagramInfo"/> или <see cref="VrfLocalization"/>,
		/// или <see cref="Int32"/>*</param>
		/// <param name="dataSource">Ссылка на все дерево, подлежащее отображению
		/// (тип <see cref="ReportRequests"/>)*</param>
		/// <param name="pageIndex">Номер страницы*</param>
		public static void FillPageNumber(object sender, object dataSource, int pageIndex) {
			XRControl numLabel = (XRControl)sender;
			if(numLabel.Tag is DiagramInfo) {
				DiagramInfo diagInfo = (DiagramInfo)numLabel.Tag;
				FillPageNumber(dataSource, pageIndex, diagInfo.SystemId, diagInfo.DiagramType);
			}else if(numLabel.Tag is VrfLocalization) {
				// A localization tag marks an entry not tied to any system, looked up with system
				// id -1. An integer tag is a system id and finds that system's title entry.
				FillPageNumber(dataSource, pageIndex, -1, (VrfLocalization)numLabel.Tag);
			} else if(numLabel.Tag is Int32) {
				FillPageNumber(dataSource, pageIndex, (int)numLabel.Tag, VrfLocalization.Unknown);
			}
		}
		/// <summary>Заполнить номер страницы пункта оглавления*</summary>
		/// <param name="dataSource">Ссылка на все дерево, подлежащее отображению
		/// (тип <see cref="ReportRequests"/>)*</param>
		/// <param name="pageIndex">Номер страницы*</param>
		/// <param name="labelLocalization">Пункт оглавления*</param>
		public static void FillPageNumber(object dataSource, int pageIndex, VrfLocalization labelLocalization) {
			// System id -1 selects entries not tied to any system.
			FillPageNumber(dataSource, pageIndex, -1, labelLocalization);
		}
		/// <summary>Заполнить номер страницы пункта оглавления*</summary>
		/// <param name="dataSource">Ссылка на все дерево, подлежащее отображению
		/// (тип <see cref="ReportRequests"/>)*</param>
		/// <param name="pageIndex">Номер страницы*</param>
		/// <param name="systemId">Ид-р системы*</param>
		/// <param name="labelLocalization">Пункт оглавления*</param>
		public static void FillPageNumber(object dataSource, int pageIndex, int systemId, VrfLocalization labelLocalization) {
			ReportRequests requests = dataSource as ReportRequests;
			if(requests != null) {
				// Only the first request of the tree is consulted, and page numbers are recorded
				// only when a single report is built.
				ReportRequest request = requests[0];
				if(request.BuildReportMode == BuildLevel.InitializePage) {
					ContentItem contentItem = request.Contents.GetContentItem(systemId, labelLocalization);
					// Only the first page an entry is printed on is kept. pageIndex is zero-based,
					// so a first print at index 4 records page 5, and a later print at index 6
					// leaves it at 5.
					if((contentItem != null) && (contentItem.PageNumber == 0))
						contentItem.PageNumber = pageIndex + 1;
				}
			}
		}
		#endregion
	} // class ContentHelper
} // namespace Vrf.Report.Dto
