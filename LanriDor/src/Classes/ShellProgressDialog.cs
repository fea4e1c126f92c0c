/*
 * Drives the Windows shell progress dialog through its IProgressDialog COM interface behind the
 * same IProgressListener contract. The constructor fixes the dialog flags and creates the COM
 * object; Start, Progress and Stop then forward to it, while the class keeps its own copy of the
 * texts, the total and the completed count. A non-zero total marks an operation in progress, and
 * Start and Progress check it to enforce their order. Most public members throw
 * ObjectDisposedException after Dispose.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;

using Vrf;
using LanriDor.Interop;

namespace LanriDor.Classes
{
    internal class ShellProgressDialog : IProgressListener
    {
        public ShellProgressDialog(IWin32Window parentWindow, bool modal = false, bool cancel = false)
        {
            _parentWindow = parentWindow;
            // The time estimate and minimize button are always off; modal adds PROGDLG_MODAL, and
            // cancel left false adds PROGDLG_NOCANCEL.
            _dialogFlags = DIALOG_FLAGS.PROGDLG_NOTIME | DIALOG_FLAGS.PROGDLG_NOMINIMIZE;
            if (modal)
            {
                _dialogFlags |= DIALOG_FLAGS.PROGDLG_MODAL;
            }
            if (!cancel)
            {
                _dialogFlags |= DIALOG_FLAGS.PROGDLG_NOCANCEL;
            }
            _shellDialog = (IProgressDialog)new ProgressDialogClass();
        }

        #region IProgressListener Members
        public string Title
        {
            get
            {
                CheckDisposed();
                return _title;
            }
            set
            {
                CheckDisposed();
                // Unchanged text is not sent to the shell dialog again.
                if (_title != value)
                {
                    _title = value;
                    ShellDialog.SetTitle(Title);
                }
            }
        }

        public string Line1
        {
            get
            {
                CheckDisposed();
                return _line1;
            }
            set
            {
                CheckDisposed();
                if (_line1 != value)
                {
                    _line1 = value;
                    ShellDialog.SetLine(1, Line1, false, IntPtr.Zero);
                }
            }
        }

        public string Line2
        {
            get
            {
                CheckDisposed();
                return _line2;
            }
            set
            {
                CheckDisposed();
                if (_line2 != value)
                {
                    _line2 = value;
                    // Only the second line passes true for the compact-path argument, so a long
                    // path there is shortened to fit.
                    ShellDialog.SetLine(2, Line2, true, IntPtr.Zero);
                }
            }
        }

        public string Line3
        {
            get
            {
                CheckDisposed();
                return _line3;
            }
            set
            {
                CheckDisposed();
                if (_line3 != value)
                {
                    _line3 = value;
                    ShellDialog.SetLine(3, Line3, false, IntPtr.Zero);
                }
            }
        }

        public bool IsIndefinite { get; set; }

        public bool IsCanceled
        {
            get
            {
                CheckDisposed();
                // Asks the shell dialog on each read rather than caching the answer.
                return ShellDialog.HasUserCancelled();
            }
        }

        /// <summary>
        /// Kept locally: Start and Stop reset it to 0 and Progress sets it.
        /// </summary>
        public uint UnitsCompleted { get; private set; }

        public bool IsDisposed
        {
            get
            {
                return _isDisposed;
            }
        }

        public bool IsParentDisposed
        {
            get
            {
                // The parent must be a Control or this cast throws InvalidCastException.
                return ((Control)ParentWindow).IsDisposed;
            }
        }

        public void Start(uint unitsTotal)
        {
            CheckDisposed();
            // Start(0) leaves IsInProgress false, so a later Progress call throws and Start may be
            // called again.
            if (IsInProgress)
                throw new InvalidOperationException("Progress is already started.");

            UnitsTotal = unitsTotal;
            UnitsCompleted = 0;
            // The parent handle owns the dialog; the enable-modeless object and the reserved
            // pointer are passed as null and zero.
            ShellDialog.StartProgressDialog(ParentWindow.Handle, null, DialogFlags, IntPtr.Zero);
        }

        public void Progress(uint units)
        {
            CheckDisposed();
            if (!IsInProgress)
                throw new InvalidOperationException("Progress is not started.");

            UnitsCompleted = units;
            // Units may not exceed the total: with a total of 10, Progress(10) is accepted and
            // Progress(11) throws.
            if (UnitsCompleted > UnitsTotal)
                throw new ArgumentException("Invalid units count", "units");

            ShellDialog.SetProgress(UnitsCompleted, UnitsTotal);
        }

        public void Stop()
        {
            CheckDisposed();
            if (IsInProgress)
            {
                // Zeroing the total is what marks the operation as stopped.
                UnitsTotal = 0;
                UnitsCompleted = 0;
                ShellDialog.StopProgressDialog();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion Public Implementation

        #region Private Properties

        private IProgressDialog ShellDialog
        {
            get
            {
                return _shellDialog;
            }
        }

        private IWin32Window ParentWindow
        {
            get
            {
                return _parentWindow;
            }
        }

        private DIALOG_FLAGS DialogFlags
        {
            get
            {
                return _dialogFlags;
            }
        }

        private bool IsInProgress
        {
            get
            {
                // Zero doubles as not started, since Start stores the total here and Stop clears
                // it.
                return UnitsTotal != 0;
            }
        }

        private uint UnitsTotal { get; set; }

        #endregion Private Properties

        #region Private Implementation

        private void CheckDisposed()
        {
            if (IsDisposed)
                throw new ObjectDisposedException("Object is disposed");
        }

        private void Dispose(bool disposing)
        {
            if (IsDisposed)
                return;

            if (disposing)
            {
                // Runs before _isDisposed is set, because the CheckDisposed call inside Stop would
                // otherwise throw.
                Stop();
                Marshal.ReleaseComObject(ShellDialog);
            }
            // From the finalizer only this flag is set; the COM object is not touched.
            _isDisposed = true;
        }

        ~ShellProgressDialog()
        {
            Dispose(false);
        }

        #endregion Private Implementation

        private readonly IProgressDialog _shellDialog;
        private readonly IWin32Window _parentWindow;
        private readonly DIALOG_FLAGS _dialogFlags;
        private string _title;
        private string _line1;
        private string _line2;
        private string _line3;

        private bool _isDisposed;
    }
}
