/*
 * Shows a ProgressDialogForm on its own STA thread with its own message loop, so the caller's
 * thread keeps working while the form stays responsive. Setters and Progress store each value in a
 * field and post it to that thread through the captured synchronization context. Values set before
 * the form exists are copied in when DialogProc builds it. Start comes before Stop: Start may
 * disable the parent and launches the thread, which waits two seconds before showing anything.
 * Stop signals that thread, re-enables the parent and ends its loop.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Vrf;
using LanriDor.Forms;

namespace LanriDor.Classes
{
    internal sealed class ProgressDialog : IProgressListener
    {
        public ProgressDialog(IWin32Window parentWindow, bool modal = false, bool cancel = false)
        {
			_parentWindow = parentWindow;
			_modal = modal;
			_cancel = cancel;
		}

		#region IProgressListener Members
		public string Title
		{
			get
			{
				return _title;
			}
			set
			{
				_title = value;
				Post(
					delegate(object arg)
					{
						_progressDialogForm.Text = (string)arg;
					},
					_title);
			}
		}

		public string Line1
		{
			get
			{
				return _line1;
			}
			set
			{
				_line1 = value;
				Post(
					delegate(object arg)
					{
						_progressDialogForm.Line1Label.Text = (string)arg;
					},
					_line1);
			}
		}

		public string Line2
		{
			get
			{
				return _line2;
			}
			set
			{
				_line2 = value;
				Post(
					delegate(object arg)
					{
						_progressDialogForm.Line2Label.Text = (string)arg;
					},
					_line2);
			}
		}

		public string Line3
		{
			get
			{
				return _line3;
			}
			set
			{
				_line3 = value;
				Post(
					delegate(object arg)
					{
						_progressDialogForm.Line3Label.Text = (string)arg;
					},
					_line3);
			}
		}

		public bool IsIndefinite
		{
			get;
			set;
		}

		public bool IsCanceled
		{
			get
			{
				// The volatile field is read once into a local because the dialog thread nulls it
				// when its loop ends; without a form this reports false.
				ProgressDialogForm form = _progressDialogForm;
				return form != null && form.IsCanceled;
			}
		}

		public uint UnitsCompleted
		{
			get
			{
				// Reports 0 before the form is built or after DialogProc has disposed it.
				return _progressDialogForm != null ?
					(uint)_progressDialogForm.ProgressBar.Value : 0;
			}
		}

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
				// The parent must be a Control; any other IWin32Window makes this cast throw
				// InvalidCastException.
				return ((Control)_parentWindow).IsDisposed;
			}
		}

		public void Start(uint unitsTotal)
		{
			if (_modal)
			{
				// The prior state is remembered so Stop re-enables only a parent that Start itself
				// disabled.
				_parentWasEnabled = IsWindowEnabled(_parentWindow.Handle);
				if (_parentWasEnabled)
				{
					EnableWindow(_parentWindow.Handle, false);
				}
			}
			_stopEvent = new ManualResetEvent(false);
			_startedEvent = new ManualResetEvent(false);
			_dialogThread = new Thread(DialogProc) { Name = "Progress Dialog Thread" };
			// Windows Forms needs a single-threaded apartment on a thread that creates forms and
			// runs a message loop.
			_dialogThread.SetApartmentState(ApartmentState.STA);
			_dialogThread.Start((int)unitsTotal);
		}

		public void Progress(uint units)
		{
			// Stored even when nothing can be posted yet, so DialogProc can seed the bar with the
			// latest value.
			_progress = (int)units;
			Post(
				delegate(object arg)
				{
					_progressDialogForm.ProgressBar.Value = (int)arg;
				},
				_progress);
		}

		public void Stop()
		{
			// Signalled first so a dialog thread still in its two-second wait quits without
			// creating the form.
			_stopEvent.Set();
			if (_modal)
			{
				if (_parentWasEnabled)
				{
					EnableWindow(_parentWindow.Handle, true);
				}
			}
			// Blocks until DialogProc has either seen the stop signal or finished setup; if it
			// quit early the context is null and there is no loop to end. ExitThread makes
			// Application.Run return on the dialog thread.
			if (_startedEvent.WaitOne())
			{
				if (_applicationContext != null)
				{
					_applicationContext.ExitThread();
				}
			}
		}

		public void Dispose()
		{
			Dispose(true);
		}

		#endregion

		#region Private Methods
		[DllImport("user32.dll", EntryPoint = "IsWindowEnabled")]
		private static extern bool NativeIsWindowEnabled(IntPtr hWnd);

		[DllImport("user32.dll", EntryPoint = "EnableWindow")]
		private static extern bool NativeEnableWindow(IntPtr hWnd, bool bEnable);

		// Without user32 (Mono) the parent is enabled and disabled through Windows Forms.
		private static bool IsWindowEnabled(IntPtr hWnd)
		{
			try
			{
				return NativeIsWindowEnabled(hWnd);
			}
			catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException)
			{
				return Control.FromHandle(hWnd).Enabled;
			}
		}

		private static void EnableWindow(IntPtr hWnd, bool bEnable)
		{
			try
			{
				NativeEnableWindow(hWnd, bEnable);
			}
			catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException)
			{
				Control.FromHandle(hWnd).Enabled = bEnable;
			}
		}

		private void DialogProc(object parameter)
		{
			// Operations that end within two seconds never show a dialog; the started event is
			// still set so the wait in Stop returns.
			if (_stopEvent.WaitOne(2000, true))
			{
				_startedEvent.Set();
				return;
			}

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			try
			{
				_progressDialogForm = new ProgressDialogForm(IsIndefinite)
				{
					Text = _title
				};
				_progressDialogForm.Line1Label.Text = _line1;
				_progressDialogForm.Line2Label.Text = _line2;
				_progressDialogForm.Line3Label.Text = _line3;
				// The total arrives as the thread's start argument.
				_progressDialogForm.ProgressBar.Maximum = (int)parameter;
				_progressDialogForm.ProgressBar.Value = _progress;
				_progressDialogForm.CancelButton.Enabled = _cancel;
				_progressDialogForm.CancelButton.Visible = _cancel;

				_applicationContext = new ApplicationContext(_progressDialogForm);
				// Creating the form installs a Windows Forms synchronization context on this
				// thread; capturing it before the started event is set means Post targets this
				// loop once Stop's wait passes.
				_synchronizationContext = SynchronizationContext.Current;
				_startedEvent.Set();
				Application.Run(_applicationContext);
			}
			finally
			{
				// Clearing the field makes IsCanceled and UnitsCompleted fall back to their
				// defaults after the loop ends.
				if (_progressDialogForm != null)
				{
					_progressDialogForm.Dispose();
					_progressDialogForm = null;
				}
			}
		}

		private void Post(SendOrPostCallback method, object arg)
		{
			// Before DialogProc captures the context, updates are dropped; the fields keep the
			// values for that case.
			if (_synchronizationContext != null)
			{
				_synchronizationContext.Post(method, arg);
			}
		}
		#endregion

		private void Dispose(bool disposing)
		{
			if (_isDisposed)
				return;
			
			_isDisposed = true;

			// Only the finalizer passes false, and then the events are left alone.
			if (disposing)
			{
				// Free managed resources
				if (_stopEvent != null)
					_stopEvent.Close();

				if (_startedEvent != null)
					_startedEvent.Close();
			}
		}

		~ProgressDialog()
		{
            Dispose(false);
        }

		#region Private Variables
		private const string User32 = "user32.dll";
		private readonly IWin32Window _parentWindow;
		private readonly bool _modal;
		private readonly bool _cancel;
		private bool _parentWasEnabled;
		private string _title;
		private string _line1;
		private string _line2;
		private string _line3;
		private int _progress;
		private volatile ApplicationContext _applicationContext;
		private volatile SynchronizationContext _synchronizationContext;
		private volatile ProgressDialogForm _progressDialogForm;
		private ManualResetEvent _stopEvent;
		private ManualResetEvent _startedEvent;
		private Thread _dialogThread;

		private bool _isDisposed;
		#endregion
	}
}
