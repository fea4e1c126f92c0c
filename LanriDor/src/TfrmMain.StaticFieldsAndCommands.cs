/*
 * Main-form state shared across instances: a one-second timer, a window message constant, a
 * project-loading flag and command identifiers.
 */
using System.Windows.Forms;

namespace LanriDor
{
	public partial class TfrmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Interval is in milliseconds, and the timer stays disabled until something enables it.
		/// </summary>
		public static readonly System.Windows.Forms.Timer PopUpTimer = new System.Windows.Forms.Timer() { Interval = 1000 };

		public static uint WM_SETREDRAW = 0xBU;

		public static bool loadingProject = false;

		/// <summary>
		/// Members take implicit values from zero in declaration order, so inserting one shifts the
		/// values of all later members.
		/// </summary>
		private enum Commands
		{
			ChangeBackgroundColor,
			ChangePipeCodesState,
			ChangePipeLengthsState,
			ChangeBranchModelsState,
			ChangeRoomNamesState,
			ChangeShowIndoorUnitNameState,
			EnabledUnitsMinSize,
			EnabledSolenoidActualSize,
			ChangeInstallationSpaceState,
			ChangeMaintenanceAreaState,
			HighlightCommunications,
			ConvertSystem,
			CreateSystem,
			FocusPropertyGrid,
			UpdateSystemTabName,
			OpenSystemForm,
			OpenSystemPartForm,
			ExportTool,
			ExportEquipmentListForProject,
			ExportEquipmentListForSystem,
			PriceList,
			NewProject,
			ShowPasswordForm,
            ShowCalculationTable
        }
	}
}
