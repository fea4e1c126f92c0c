/*
 * Wraps a native window handle as an IWin32Window, the type Windows Forms accepts as a dialog
 * owner. The string constructor finds the handle by scanning running msiexec processes for a main
 * window with the given title.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace LanguageSelector
{
    public class WindowHandleWrapper : IWin32Window
    {
        public IntPtr Handle
        {
            get;
            private set;
        }

        public WindowHandleWrapper(IntPtr handle)
        {
            Handle = handle;
        }

        public WindowHandleWrapper(string installerWindowTitle)
            : this(GetWindowHandle(installerWindowTitle))
        { }

        /// <summary>
        /// Compares process name and window title case-insensitively and returns the first match's
        /// main window handle, or IntPtr.Zero when nothing matches.
        /// </summary>
        public static IntPtr GetWindowHandle(string installerWindowTitle)
        {
            IntPtr processHandle = IntPtr.Zero;

            Process[] processes = Process.GetProcesses();
            foreach (Process proc in processes)
            {
                if ((proc.ProcessName.Equals("msiexec", StringComparison.OrdinalIgnoreCase)) && (proc.MainWindowTitle.Equals(installerWindowTitle, StringComparison.OrdinalIgnoreCase)))
                {
                    processHandle = proc.MainWindowHandle;
                    break;
                }
            }

            return processHandle;
        }
    }
}
