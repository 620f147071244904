/*
 * Offers an editable combo of the constant data names passed in. The user may pick one or type any
 * other name. OK with a non-blank name stores it, trimmed, in CDName and closes with
 * DialogResult.OK.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Connex
{
	/// <summary>
	/// Asks the name of the local constant data record to apply: typed, or chosen from the
	/// names of the file.
	/// </summary>
	internal class LocalCDChooseDlg : Form
	{
		private ComboBox m_NameCombo = null;

		public LocalCDChooseDlg(ICollection names)
		{
			Label nameLabel = new Label();
			m_NameCombo = new ComboBox();
			Button okButton = new Button();
			Button cancelButton = new Button();
			SuspendLayout();

			nameLabel.Text = "Constant data name:";
			nameLabel.Location = new Point(8, 12);
			nameLabel.Size = new Size(120, 16);
			m_NameCombo.Name = "NameCombo";
			m_NameCombo.Location = new Point(132, 8);
			m_NameCombo.Size = new Size(208, 21);
			// Each element of names is read as a string, so the collection must hold strings only.
			// The combo keeps the collection's order.
			foreach (string sName in names)
			{
				m_NameCombo.Items.Add(sName);
			}
			okButton.Name = "OKButton";
			okButton.Text = "OK";
			okButton.Location = new Point(184, 44);
			okButton.Size = new Size(75, 23);
			okButton.Click += new EventHandler(OKButton_Click);
			cancelButton.Text = "Cancel";
			cancelButton.Location = new Point(265, 44);
			cancelButton.Size = new Size(75, 23);
			cancelButton.DialogResult = DialogResult.Cancel;

			AcceptButton = okButton;
			CancelButton = cancelButton;
			ClientSize = new Size(348, 76);
			Controls.AddRange(new Control[] { nameLabel, m_NameCombo, okButton, cancelButton });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Name = "LocalCDChooseDlg";
			Text = "Apply Constant Data by Name";
			ResumeLayout(false);
		}

		/// <summary>
		/// The name entered or chosen.
		/// </summary>
		public string CDName { get; private set; }

		private void OKButton_Click(object sender, EventArgs e)
		{
			// The combo's style is left at its default, which allows typing, so Text may be a name
			// that is not in the list. Blank text keeps the dialog open.
			if (m_NameCombo.Text.Trim() == "")
			{
				return;
			}
			// CDName stays unset until OK accepts a name.
			CDName = m_NameCombo.Text.Trim();
			DialogResult = DialogResult.OK;
		}
	}
}
