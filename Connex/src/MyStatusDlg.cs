/*
 * Shows a free-text My Status and a workflow status picked from four localized choices, and on OK
 * stores the trimmed text and the matching enum value for the caller. The two static arrays run in
 * parallel: the combo's item index is used directly as an index into the status array, so both
 * arrays must keep the same order and length.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using UtilityLib;

namespace Connex
{
	/// <summary>
	/// Asks the My Status and the workflow status of a record.
	/// </summary>
	internal class MyStatusDlg : Form
	{
		/// <summary>
		/// Index i here matches combo item i, which is built from m_saStatusKeys[i]; reordering one
		/// array without the other returns the wrong status.
		/// </summary>
		private static readonly Utility.WorkflowStatus[] m_aeStatuses = new Utility.WorkflowStatus[]
		{
			Utility.WorkflowStatus.EnumNew, Utility.WorkflowStatus.EnumInProcess,
			Utility.WorkflowStatus.EnumInReview, Utility.WorkflowStatus.EnumCompleted
		};
		/// <summary>
		/// Resource keys looked up in DialogStrings with the culture AppDesktop.m_ci to give the
		/// combo's display texts.
		/// </summary>
		private static readonly string[] m_saStatusKeys = new string[] { "New", "InProcess", "InReview", "Completed" };
		private TextBox m_MyStatusText = null;
		private ComboBox m_WorkflowCombo = null;

		public MyStatusDlg(string sMyStatus, Utility.WorkflowStatus eWorkflowStatus)
		{
			Label myStatusLabel = new Label();
			m_MyStatusText = new TextBox();
			Label workflowLabel = new Label();
			m_WorkflowCombo = new ComboBox();
			Button okButton = new Button();
			Button cancelButton = new Button();
			SuspendLayout();

			myStatusLabel.Text = DialogStrings.ResourceManager.GetString("MyStatus", AppDesktop.m_ci) + ":";
			myStatusLabel.Location = new Point(8, 12);
			myStatusLabel.Size = new Size(112, 16);
			m_MyStatusText.Name = "MyStatusText";
			m_MyStatusText.MaxLength = 40;
			m_MyStatusText.Text = sMyStatus;
			m_MyStatusText.Location = new Point(124, 8);
			m_MyStatusText.Size = new Size(216, 20);
			workflowLabel.Text = DialogStrings.ResourceManager.GetString("WorkflowStatus", AppDesktop.m_ci) + ":";
			workflowLabel.Location = new Point(8, 40);
			workflowLabel.Size = new Size(112, 16);
			m_WorkflowCombo.Name = "WorkflowCombo";
			m_WorkflowCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			m_WorkflowCombo.Location = new Point(124, 36);
			m_WorkflowCombo.Size = new Size(216, 21);
			foreach (string sKey in m_saStatusKeys)
			{
				m_WorkflowCombo.Items.Add(DialogStrings.ResourceManager.GetString(sKey, AppDesktop.m_ci));
			}
			// A status that is not in the array gives IndexOf -1, which Math.Max turns into 0; for
			// example, passing any status other than the four listed preselects EnumNew.
			m_WorkflowCombo.SelectedIndex = Math.Max(Array.IndexOf(m_aeStatuses, eWorkflowStatus), 0);
			okButton.Name = "OKButton";
			okButton.Text = "OK";
			okButton.Location = new Point(184, 72);
			okButton.Size = new Size(75, 23);
			okButton.Click += new EventHandler(OKButton_Click);
			cancelButton.Text = "Cancel";
			cancelButton.Location = new Point(265, 72);
			cancelButton.Size = new Size(75, 23);
			cancelButton.DialogResult = DialogResult.Cancel;

			AcceptButton = okButton;
			CancelButton = cancelButton;
			ClientSize = new Size(348, 104);
			Controls.AddRange(new Control[] { myStatusLabel, m_MyStatusText, workflowLabel, m_WorkflowCombo, okButton, cancelButton });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Name = "MyStatusDlg";
			Text = "Set Status";
			ResumeLayout(false);
		}

		/// <summary>
		/// Both keep their defaults (null, and the enum's default value) until OK is pressed.
		/// </summary>
		public string MyStatus { get; private set; }
		public Utility.WorkflowStatus WorkflowStatus { get; private set; }

		private void OKButton_Click(object sender, EventArgs e)
		{
			MyStatus = m_MyStatusText.Text.Trim();
			// SelectedIndex is always 0 or more here, because the constructor set it and the
			// drop-down list style limits the user to the listed items.
			WorkflowStatus = m_aeStatuses[m_WorkflowCombo.SelectedIndex];
			DialogResult = DialogResult.OK;
		}
	}
}
