using System;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace Connex
{
	/// <summary>
	/// Shows a list of validation errors.
	/// </summary>
	internal class ErrorMessageDlg : Form
	{
		/// <summary>
		/// The dialog's controls are not written yet.
		/// </summary>
		public ErrorMessageDlg(AppDesktop app, StringCollection scErrors)
		{
			throw new NotImplementedException();
		}
	}
}
