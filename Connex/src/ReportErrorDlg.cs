/*
 * Lays out fields for an institution symbol, a name, an e-mail address, a copy-me option and a
 * free-text description, and prefills the symbol. On OK it copies the entries into properties for
 * the caller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Connex
{
	/// <summary>
	/// Collects an error report about a record: who reports it and what is wrong.
	/// </summary>
	internal class ReportErrorDlg : Form
	{
		private TextBox m_SymbolTextBox = new TextBox();
		private TextBox m_NameTextBox = new TextBox();
		private TextBox m_EmailTextBox = new TextBox();
		private CheckBox m_CopyMeCheckBox = new CheckBox();
		private TextBox m_MessageTextBox = new TextBox();
		private Button m_OKButton = new Button();
		private Button m_CancelButton = new Button();

		public ReportErrorDlg(AppDesktop app, string sSymbol)
		{
			Text = app.AppName;
			ClientSize = new Size(400, 300);
			// Running y position: the loop below adds 28 per row starting from 12, so after three
			// rows nY is 96 and the controls underneath are placed from there.
			int nY = 12;
			foreach (TextBox box in new TextBox[] { m_SymbolTextBox, m_NameTextBox, m_EmailTextBox })
			{
				Label label = new Label();
				// The label text is chosen by which box this pass lays out. The ampersand marks an
				// access key, and adding each label just before its box lets that key move focus
				// into the box.
				label.Text = (box == m_SymbolTextBox) ? "&Institution symbol:" : (box == m_NameTextBox) ? "&Your name:" : "&E-mail:";
				label.Location = new Point(12, nY + 2);
				label.Size = new Size(120, 20);
				box.Location = new Point(136, nY);
				box.Size = new Size(252, 20);
				Controls.AddRange(new Control[] { label, box });
				nY += 28;
			}
			m_SymbolTextBox.Name = "SymbolTextBox";
			m_SymbolTextBox.Text = sSymbol;
			m_NameTextBox.Name = "NameTextBox";
			m_EmailTextBox.Name = "EmailTextBox";
			m_CopyMeCheckBox.Name = "CopyMeCheckBox";
			m_CopyMeCheckBox.Text = "Send me a &copy";
			m_CopyMeCheckBox.Location = new Point(136, nY);
			m_CopyMeCheckBox.Size = new Size(252, 20);
			Label messageLabel = new Label();
			messageLabel.Text = "&Describe the error:";
			messageLabel.Location = new Point(12, nY + 26);
			messageLabel.Size = new Size(376, 20);
			m_MessageTextBox.Name = "MessageTextBox";
			m_MessageTextBox.Multiline = true;
			m_MessageTextBox.ScrollBars = ScrollBars.Vertical;
			m_MessageTextBox.Location = new Point(12, nY + 48);
			// With nY at 96, the box starts at 144 and is 300 - 96 - 96 = 108 high, so it ends at
			// 252, just above the buttons at 266.
			m_MessageTextBox.Size = new Size(376, 300 - nY - 96);

			m_OKButton.Text = "OK";
			m_OKButton.Location = new Point(232, 266);
			m_OKButton.DialogResult = DialogResult.OK;
			m_OKButton.Click += new EventHandler(OKButton_Click);
			m_CancelButton.Text = "Cancel";
			m_CancelButton.Location = new Point(313, 266);
			m_CancelButton.DialogResult = DialogResult.Cancel;

			Controls.AddRange(new Control[] { m_CopyMeCheckBox, messageLabel, m_MessageTextBox, m_OKButton, m_CancelButton });
			AcceptButton = m_OKButton;
			CancelButton = m_CancelButton;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
		}

		/// <summary>
		/// Set only by OKButton_Click, so they stay null (CopyMe stays false) if the dialog is
		/// cancelled.
		/// </summary>
		public string VELTARIXSymbol { get; set; }
		public string UserName { get; set; }
		public string UserEmail { get; set; }
		public bool CopyMe { get; set; }
		public string Message { get; set; }

		private void OKButton_Click(object sender, EventArgs e)
		{
			VELTARIXSymbol = m_SymbolTextBox.Text.Trim();
			UserName = m_NameTextBox.Text.Trim();
			UserEmail = m_EmailTextBox.Text.Trim();
			CopyMe = m_CopyMeCheckBox.Checked;
			// The description is kept as typed, line breaks included, while the three single-line
			// fields are trimmed.
			Message = m_MessageTextBox.Text;
		}
	}
}
