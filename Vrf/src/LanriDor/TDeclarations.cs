/*
 * Holds shared constants and static settings, plus a helper that forces a full garbage collection
 * and then asks Windows to trim the process working set.
 */
using System;

namespace LanriDor
{
    using System.Runtime.InteropServices;
    using System.Diagnostics;

    public class TDeclarations
    {
        // General Definitions

        public const int projectDataVersion = 1;


        // WorkingSetSize  Memory Allocation Methods

        [DllImport("kernel32.dll")]
        public static extern int SetProcessWorkingSetSize(
            IntPtr hWnd,  // handle to current process
            int minimumWorkingSetSize,  // new minimum working set size
            int maximunWorkingSetSize   // new maximum working set size
        );

        public static void FlushMemory()
        {
            System.GC.Collect();
            // Waits for the finalizers queued by the collection to finish before the working set
            // is trimmed.
            System.GC.WaitForPendingFinalizers();
            // Passing -1 for both sizes asks Windows to remove as many pages as it can from the
            // working set, and this is done only on NT-family platforms.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
            }
        }

        #region "Disposity Settings"

        /// <summary>
        /// Static, so one value is shared by every caller in the process.
        /// </summary>
        public static int diagramXSpacing = 120;
        public static int diagramYSpacing = 120;

        public static string PrintImagePath = String.Empty;

        #endregion
    }

}
