using System;
using System.Drawing;
using System.Collections.Generic;

using Vrf.Report.Internals;

namespace Vrf.Report.Dto
{
	#region Диаграммы

	/// <summary>
	/// Holds one diagram of a system: its type, the drawing class and the rendered image.
	/// </summary>
	public class DiagramInfo
	{
		/// <summary>
		/// Идентификатор системы
		/// </summary>
		public int SystemId
		{
			get;
			set;
		}

		/// <summary>
		/// Тип
		/// </summary>
		public VrfLocalization DiagramType
		{
			get;
			set;
		}

		/// <summary>
		/// Класс рисовалки
		/// </summary>
		public IDrawingDiagram DiagramDrower
		{
			get;
			set;
		}


		public Image Diagram
		{
			get;
			set;
		}
	}

	public class ReportDiagrams : List<IReportDiagram>
	{
		public ReportDiagrams()
		{
		}
	}

	/// <summary>
	/// расшрение для диаграмм
	/// </summary>
	public static class ReportDiagramExtensions
	{
		/// <summary>
		/// получить имя диаграммы
		/// </summary>
		/// <param name="reportDiagram"></param>
		/// <returns></returns>
		public static string GetName(this IReportDiagram reportDiagram)
		{
			if (reportDiagram == null)
			{
				throw new ArgumentNullException("reportDiagram");
			}
				
			// Without a system part name only the diagram name is returned; otherwise both are
			// joined by a dash, e.g. "Plan" and "Block 2" give "Plan - Block 2".
			if (string.IsNullOrEmpty(reportDiagram.SystemPartName))
			{
				return reportDiagram.Name.Value;
			}
			return reportDiagram.Name.Value + " - " + reportDiagram.SystemPartName;
		}
	}

	#endregion
}
