/*
 * Declares the Windows shell progress dialog for managed code: ProgressDialogClass is the COM
 * object to create, and it is cast to IProgressDialog to call its methods. The interface members
 * must keep their order, since COM calls them by vtable slot, not by name.
 */
using System;
using System.Runtime.InteropServices;

namespace LanriDor.Interop
{
	/// <summary>
	/// The Windows shell's progress dialog COM interface (shlobj.h), in its vtable order.
	/// </summary>
	[ComImport]
	[Guid("EBBC7C04-315E-11d2-B62F-006097DF5BD4")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	internal interface IProgressDialog
	{
		void StartProgressDialog(IntPtr hwndParent, [MarshalAs(UnmanagedType.IUnknown)] object punkEnableModless,
		                         DIALOG_FLAGS dwFlags, IntPtr pvResevered);

		void StopProgressDialog();

		void SetTitle([MarshalAs(UnmanagedType.LPWStr)] string pwzTitle);

		void SetAnimation(IntPtr hInstAnimation, ushort idAnimation);

		/// <summary>
		/// PreserveSig hands back the native result as the bool itself instead of turning it into
		/// an exception, so callers can poll it during the work.
		/// </summary>
		[PreserveSig]
		[return: MarshalAs(UnmanagedType.Bool)]
		bool HasUserCancelled();

		void SetProgress(uint dwCompleted, uint dwTotal);

		void SetProgress64(ulong ullCompleted, ulong ullTotal);

		void SetLine(uint dwLineNum, [MarshalAs(UnmanagedType.LPWStr)] string pwzString,
		             [MarshalAs(UnmanagedType.VariantBool)] bool fCompactPath, IntPtr pvResevered);

		void SetCancelMsg([MarshalAs(UnmanagedType.LPWStr)] string pwzCancelMsg, IntPtr pvResevered);

		void Timer(TIMER_ACTION dwTimerAction, IntPtr pvResevered);
	}

	/// <summary>
	/// The shell's progress dialog object (CLSID_ProgressDialog).
	/// </summary>
	[ComImport]
	[Guid("F8383852-FCD3-11d1-A6B9-006097DF5BD4")]
	internal class ProgressDialogClass
	{
	}
}
