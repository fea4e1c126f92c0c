/*
 * Typed list of ReportWarning entries, adding only an empty parameterless constructor.
 */
using System.Collections.Generic;

namespace Vrf.Report.Dto
{
	#region ReportWarning

	/// <summary>
	/// Список предупреждений
	/// </summary>

	public class ReportWarnings : List<ReportWarning>
	{
		public ReportWarnings()
		{
		}
	}

	#endregion

}
