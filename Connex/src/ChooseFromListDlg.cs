/*
 * Shows a message above a list of choices and reports which entry the user picked, by its position
 * in the array passed in. The first entry starts out selected, and either OK or a double-click on
 * an entry closes the dialog with OK. After the dialog closes, the caller reads Choice.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Connex
{
	/// <summary>
	/// Asks the user to pick one entry of a list (the authority heading to control a heading to,
	/// the class number to add).
	/// </summary>
	internal class ChooseFromListDlg : Form
	{
		private Label m_MessageLabel = new Label();
		private ListBox m_ChoicesListBox = new ListBox();
		private Button m_OKButton = new Button();
		private Button m_CancelButton = new Button();

		public ChooseFromListDlg(AppDesktop app, string sMessage, string[] saChoices)
		{
			Text = app.AppName;
			ClientSize = new Size(440, 260);
			m_MessageLabel.Text = sMessage;
			m_MessageLabel.Location = new Point(12, 12);
			m_MessageLabel.Size = new Size(416, 32);
			m_ChoicesListBox.Name = "ChoicesListBox";
			m_ChoicesListBox.Location = new Point(12, 48);
			m_ChoicesListBox.Size = new Size(416, 164);
			m_ChoicesListBox.HorizontalScrollbar = true;
			m_ChoicesListBox.Items.AddRange(saChoices);
			// With an empty array nothing is selected, so Choice reads -1 even if the user presses
			// OK.
			m_ChoicesListBox.SelectedIndex = (saChoices.Length > 0) ? 0 : -1;
			// A double-click goes through the OK button, so it closes with DialogResult.OK just as
			// a click on OK does.
			m_ChoicesListBox.DoubleClick += delegate { m_OKButton.PerformClick(); };

			m_OKButton.Text = "OK";
			m_OKButton.Location = new Point(272, 224);
			m_OKButton.DialogResult = DialogResult.OK;
			m_CancelButton.Text = "Cancel";
			m_CancelButton.Location = new Point(353, 224);
			m_CancelButton.DialogResult = DialogResult.Cancel;

			Controls.AddRange(new Control[] { m_MessageLabel, m_ChoicesListBox, m_OKButton, m_CancelButton });
			AcceptButton = m_OKButton;
			CancelButton = m_CancelButton;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
		}

		/// <summary>
		/// The entry chosen, -1 for none.
		/// </summary>
		public int Choice
		{
			// The list is not sorted, so this index points straight into the saChoices array the
			// constructor was given.
			get { return m_ChoicesListBox.SelectedIndex; }
		}
	}
}
