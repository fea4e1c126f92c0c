using System;
using System.Linq;

namespace LanriDor.Interop
{
    /// <summary>
    /// Flags may be ORed together; PROGDLG_NORMAL is zero, so it adds nothing when combined with
    /// others. The enum is uint to match the native flag type.
    /// </summary>
    [Flags]
    public enum DIALOG_FLAGS : uint
    {
        /// <summary>
        /// Normal progress dialog behavior.
        /// </summary>
		PROGDLG_NORMAL = 0x00000000,

        /// <summary>
        /// The dialog is modal to its hwndParent. By default, a progress 
        /// dialog is modeless. This flag is only supported in IProgressDialog::StartProgressDialog.
        /// </summary>
		PROGDLG_MODAL = 0x00000001,

        /// <summary>
        /// Automatically update the caption (in the form 'Operation n Remaining') and progress bar based on elapsed time. 
        /// If your dialog does not require time estimation, do not specify this flag. 
        /// You must not update the dialog with calls to IProgressDialog::SetProgress if you want this feature to work 
        /// because SetProgress will always switch the dialog from automatic mode to manual mode.
        /// </summary>
		PROGDLG_AUTOTIME = 0x00000002,

        /// <summary>
        /// Do not show the remaining time if the remaining time exceeds one hour.
        /// </summary>
		PROGDLG_NOTIME = 0x00000004,

        /// <summary>
        /// Do not display a minimize button. You can use this to 
        /// create a modal progress dialog that cannot be minimized.
        /// </summary>
		PROGDLG_NOMINIMIZE = 0x00000008,

        /// <summary>
        /// Do not show the progress bar.
        /// </summary>
		PROGDLG_NOPROGRESSBAR = 0x00000010,

        /// <summary>
        /// Use a marquee progress bar, a short colored bar that moves right to left across the bar area.
        /// </summary>
		PROGDLG_MARQUEEPROGRESS = 0x00000020,

        /// <summary>
        /// Do not show the Cancel button.
        /// </summary>
		PROGDLG_NOCANCEL = 0x00000040
    }

	/// <summary>
	/// Values used with IProgressDialog::Timer.
	/// </summary>
	enum TIMER_ACTION : uint
	{
        /// <summary>
        /// Reset the timer.
        /// </summary>
		PDTIMER_RESET = 0x00000001,

        /// <summary>
        /// Pause the timer.
        /// </summary>
		PDTIMER_PAUSE = 0x00000002,

        /// <summary>
        /// Resume the timer.
        /// </summary>
		PDTIMER_RESUME = 0x00000003
	}
}
