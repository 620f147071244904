using System;
using System.Windows.Forms;

namespace Connex
{
	/// <summary>
	/// Shows the progress of a batch run.
	/// </summary>
	internal class BatchProcessStatusDlg : Form
	{
		/// <summary>
		/// The dialog's controls are not written yet.
		/// </summary>
		public BatchProcessStatusDlg(AppDesktop app, BatchProcess batchMain)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Adds a line to the status list.
		/// </summary>
		public void AddStatus(string sStatus)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Sets the text of the current operation.
		/// </summary>
		public void SetDownloadLabel(string sText)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Shows the record being processed as 'n of total'.
		/// </summary>
		public void UpdateXofX(int nCurrent, int nTotal)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Shows or hides the record counter labels.
		/// </summary>
		public void EnableLabels(bool bEnable)
		{
			throw new NotImplementedException();
		}
	}
}
