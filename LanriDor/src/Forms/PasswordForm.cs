using System;
using System.Windows.Forms;

namespace LanriDor.Forms
{
	/// <summary>
	/// The password asked before the main window's protected recalculation. The first version
	/// ships no password key, so no entry is accepted: each try shows the incorrect-entry warning,
	/// and the dialog always ends with Cancel.
	/// </summary>
	internal sealed class PasswordForm : IDisposable
	{
		private readonly InputPasswordForm _form = new InputPasswordForm();

		public DialogResult ShowDialog()
		{
			while (_form.ShowDialog() == DialogResult.OK)
			{
				_form.SetIncorrectPasswordWarning(806);
			}
			return DialogResult.Cancel;
		}

		public void Dispose()
		{
			_form.Dispose();
		}
	}
}
