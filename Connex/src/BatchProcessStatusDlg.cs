using System;
using System.Drawing;
using System.Windows.Forms;

namespace Connex
{
	/// <summary>
	/// Shows the progress of a batch run: a line for each step, the current operation, the
	/// record being processed, and Stop, which ends the run after the record at hand.
	/// </summary>
	internal class BatchProcessStatusDlg : Form
	{
		private BatchProcess m_BatchMain;
		private ListBox m_StatusList = null;
		private Label m_DownloadLabel = null;
		private Label m_XofXLabel = null;

		public BatchProcessStatusDlg(AppDesktop app, BatchProcess batchMain)
		{
			m_BatchMain = batchMain;
			Owner = app;
			Text = AppDesktop.m_MessageResourceMgr.GetString("BatchProcessing", AppDesktop.m_ci);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(420, 260);

			m_StatusList = new ListBox();
			m_StatusList.Name = "StatusList";
			m_StatusList.SetBounds(8, 8, 404, 170);
			m_StatusList.HorizontalScrollbar = true;
			m_DownloadLabel = new Label();
			m_DownloadLabel.Name = "DownloadLabel";
			m_DownloadLabel.SetBounds(8, 186, 404, 16);
			m_XofXLabel = new Label();
			m_XofXLabel.Name = "XofXLabel";
			m_XofXLabel.SetBounds(8, 206, 300, 16);
			m_XofXLabel.Visible = false;
			Button stopButton = new Button();
			stopButton.Name = "StopButton";
			stopButton.Text = "Stop";
			stopButton.SetBounds(332, 228, 80, 24);
			stopButton.Click += new EventHandler(StopButton_Click);
			Controls.AddRange(new Control[] { m_StatusList, m_DownloadLabel, m_XofXLabel, stopButton });
		}

		/// <summary>
		/// Adds a line to the status list.
		/// </summary>
		public void AddStatus(string sStatus)
		{
			m_StatusList.Items.Add(sStatus == null ? "" : sStatus);
			m_StatusList.TopIndex = m_StatusList.Items.Count - 1;
			m_StatusList.Update();
		}

		/// <summary>
		/// Sets the text of the current operation.
		/// </summary>
		public void SetDownloadLabel(string sText)
		{
			m_DownloadLabel.Text = sText;
			m_DownloadLabel.Update();
		}

		/// <summary>
		/// Shows the record being processed as 'n of total' (nCurrent counts from 0).
		/// </summary>
		public void UpdateXofX(int nCurrent, int nTotal)
		{
			m_XofXLabel.Text = String.Format("{0} of {1}", nCurrent + 1, nTotal);
			m_XofXLabel.Update();
		}

		/// <summary>
		/// Shows or hides the record counter labels.
		/// </summary>
		public void EnableLabels(bool bEnable)
		{
			m_XofXLabel.Visible = bEnable;
		}

		private void StopButton_Click(object sender, EventArgs e)
		{
			m_BatchMain.AbortBatch = true;
		}
	}
}
