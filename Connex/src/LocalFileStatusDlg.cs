using System;
using System.Drawing;
using System.Windows.Forms;
using ConnexionUISchema;
using DataLib;

namespace Connex
{
	/// <summary>
	/// The number of records of a local file by status: the statistics of the local file
	/// manager, and Show by Local Save File Status, where OK asks for the records of the status
	/// chosen (StatusIndex and Status name it for LocalDB.Search).
	/// </summary>
	internal class LocalFileStatusDlg : Form
	{
		private ListView m_StatusList = null;
		private Button m_OKButton = null;

		/// <summary>
		/// Lists the statistics of the local file 'sFilePath' of 'localDB'; bChoose offers OK to
		/// search by the status chosen. Loaded is false when the file can't be read (the message
		/// has been shown).
		/// </summary>
		public LocalFileStatusDlg(LocalDB localDB, string sFilePath, bool bChoose)
		{
			InitializeComponent(bChoose);
			Text = bChoose ? DialogStrings.ResourceManager.GetString("ShowByStatusDlgTitle", AppDesktop.m_ci)
				: "Statistics: " + sFilePath;

			byStatusSingle[] bySingle;
			Db.byStatusDouble[] byDouble;
			int nRecordCount;
			Loaded = localDB.GetStatistics(sFilePath, out bySingle, out byDouble, out nRecordCount);
			if (!Loaded)
			{
				return;
			}
			AddRow(AppDesktop.m_MessageResourceMgr.GetString("ListHeadingRecords", AppDesktop.m_ci), "", nRecordCount, null, null);
			foreach (byStatusSingle single in bySingle)
			{
				AddRow(LocalDBUI.GetStatusTypeText("WorkflowStatus"), LocalDBUI.GetStatusText("WorkflowStatus", single.status),
					single.count, "WorkflowStatus", single.status);
			}
			foreach (Db.byStatusDouble dbl in byDouble)
			{
				AddRow(LocalDBUI.GetStatusTypeText(dbl.sIndex), LocalDBUI.GetStatusText(dbl.sIndex, dbl.sStatus),
					dbl.nCount, dbl.sIndex, dbl.sStatus);
			}
		}

		/// <summary>
		/// True when the statistics were read.
		/// </summary>
		public bool Loaded { get; private set; }

		/// <summary>
		/// The search index of the status chosen.
		/// </summary>
		public string StatusIndex { get; private set; }

		/// <summary>
		/// The status chosen, as the file keeps it.
		/// </summary>
		public string Status { get; private set; }

		private void AddRow(string sType, string sStatus, int nCount, string sIndex, string sValue)
		{
			ListViewItem item = new ListViewItem(new string[] { sType, sStatus, nCount.ToString() });
			item.Tag = (sIndex != null) ? new string[] { sIndex, sValue } : null;
			m_StatusList.Items.Add(item);
		}

		private void InitializeComponent(bool bChoose)
		{
			m_StatusList = new ListView();
			m_OKButton = new Button();
			Button closeButton = new Button();
			SuspendLayout();

			m_StatusList.Name = "StatusList";
			m_StatusList.View = View.Details;
			m_StatusList.FullRowSelect = true;
			m_StatusList.MultiSelect = false;
			m_StatusList.HideSelection = false;
			m_StatusList.Location = new Point(8, 8);
			m_StatusList.Size = new Size(424, 264);
			m_StatusList.Columns.Add("Status", 150);
			m_StatusList.Columns.Add("Value", 180);
			m_StatusList.Columns.Add(AppDesktop.m_MessageResourceMgr.GetString("ListHeadingRecords", AppDesktop.m_ci), 70);
			m_StatusList.DoubleClick += new EventHandler(OKButton_Click);

			m_OKButton.Name = "OKButton";
			m_OKButton.Text = "OK";
			m_OKButton.Location = new Point(276, 280);
			m_OKButton.Size = new Size(75, 23);
			m_OKButton.Visible = bChoose;
			m_OKButton.Click += new EventHandler(OKButton_Click);

			closeButton.Text = bChoose ? "Cancel" : "Close";
			closeButton.Location = new Point(357, 280);
			closeButton.Size = new Size(75, 23);
			closeButton.DialogResult = DialogResult.Cancel;

			AcceptButton = bChoose ? m_OKButton : closeButton;
			CancelButton = closeButton;
			ClientSize = new Size(440, 312);
			Controls.AddRange(new Control[] { m_StatusList, m_OKButton, closeButton });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Name = "LocalFileStatusDlg";
			ResumeLayout(false);
		}

		private void OKButton_Click(object sender, EventArgs e)
		{
			if (!m_OKButton.Visible || m_StatusList.SelectedItems.Count == 0 || m_StatusList.SelectedItems[0].Tag == null)
			{
				return;
			}
			string[] saTag = (string[])m_StatusList.SelectedItems[0].Tag;
			StatusIndex = saTag[0];
			Status = saTag[1];
			DialogResult = DialogResult.OK;
		}
	}
}
