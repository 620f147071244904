using System;
using System.Drawing;
using System.Windows.Forms;
using ConnexionUISchema;

namespace Connex
{
	/// <summary>
	/// Show by Online Save File Status: the number of the institution's save file records of
	/// each workflow status and each My Status, as the host counted them. OK asks for the records
	/// of the status chosen (Query).
	/// </summary>
	internal class OnlineFileStatusDlg : Form
	{
		private ListView m_StatusList = new ListView();

		public OnlineFileStatusDlg(byStatusSingle[] aWorkflow, byStatusDouble byDouble)
		{
			Text = DialogStrings.ResourceManager.GetString("ShowByStatusDlgTitle", AppDesktop.m_ci);
			ClientSize = new Size(400, 260);
			m_StatusList.Name = "StatusList";
			m_StatusList.View = View.Details;
			m_StatusList.FullRowSelect = true;
			m_StatusList.MultiSelect = false;
			m_StatusList.HideSelection = false;
			m_StatusList.Location = new Point(8, 8);
			m_StatusList.Size = new Size(384, 208);
			m_StatusList.Columns.Add("Status Type", 120);
			m_StatusList.Columns.Add("Status", 180);
			m_StatusList.Columns.Add(AppDesktop.m_MessageResourceMgr.GetString("ListHeadingRecords", AppDesktop.m_ci), 70);
			AddRows(aWorkflow, "WorkflowStatus", "ws=");
			AddRows((byDouble == null) ? null : byDouble.myStatus, "MyStatus", "ms=");
			if (m_StatusList.Items.Count > 0)
			{
				m_StatusList.Items[0].Selected = true;
			}
			m_StatusList.DoubleClick += delegate { OKButton_Click(this, EventArgs.Empty); };

			Button okButton = new Button();
			okButton.Name = "OKButton";
			okButton.Text = "OK";
			okButton.Location = new Point(236, 228);
			okButton.Click += new EventHandler(OKButton_Click);
			Button cancelButton = new Button();
			cancelButton.Text = "Cancel";
			cancelButton.Location = new Point(317, 228);
			cancelButton.DialogResult = DialogResult.Cancel;
			Controls.AddRange(new Control[] { m_StatusList, okButton, cancelButton });
			AcceptButton = okButton;
			CancelButton = cancelButton;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
		}

		/// <summary>
		/// The search of the records of the status chosen ("ws=in-process"); set by OK.
		/// </summary>
		public string Query { get; private set; }

		/// <summary>
		/// A row for each count: the kind of status (the DialogStrings key), the status and its
		/// records; the row's tag is the search of them.
		/// </summary>
		private void AddRows(byStatusSingle[] aCounts, string sKindKey, string sIndexLabel)
		{
			foreach (byStatusSingle single in aCounts ?? new byStatusSingle[0])
			{
				ListViewItem item = new ListViewItem(new string[] { DialogStrings.ResourceManager.GetString(sKindKey, AppDesktop.m_ci),
					single.status, single.count.ToString() });
				item.Tag = sIndexLabel + single.status;
				m_StatusList.Items.Add(item);
			}
		}

		private void OKButton_Click(object sender, EventArgs e)
		{
			if (m_StatusList.SelectedItems.Count == 1)
			{
				Query = (string)m_StatusList.SelectedItems[0].Tag;
				DialogResult = DialogResult.OK;
			}
		}
	}
}
