/*
 * Typed list of ReportSystem entries, adding only an empty parameterless constructor.
 */
using System.Collections.Generic;

namespace Vrf.Report.Dto
{
	#region ReportSystem

	/// <summary>
	/// Список систем
	/// </summary>

	public class ReportSystems : List<ReportSystem>
	{
		public ReportSystems()
		{
		}
	}

	#endregion

}
