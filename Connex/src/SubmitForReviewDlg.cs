/*
 * Prefills one text box with the reviewers' institution symbols and lets the user edit them; the
 * dialog closes with OK or Cancel through the buttons' DialogResult values alone, with no click
 * handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Connex
{
	/// <summary>
	/// Asks for the symbols of the institutions that are to review a record submitted for review.
	/// </summary>
	internal class SubmitForReviewDlg : Form
	{
		private TextBox m_SymbolsTextBox = new TextBox();
		private Button m_OKButton = new Button();
		private Button m_CancelButton = new Button();

		public SubmitForReviewDlg(AppDesktop app, string sSymbols)
		{
			Text = app.AppName;
			ClientSize = new Size(320, 100);
			Label label = new Label();
			label.Text = "&Reviewers (institution symbols):";
			label.Location = new Point(12, 12);
			label.Size = new Size(296, 20);
			m_SymbolsTextBox.Name = "SymbolsTextBox";
			m_SymbolsTextBox.Location = new Point(12, 36);
			m_SymbolsTextBox.Size = new Size(296, 20);
			m_SymbolsTextBox.Text = sSymbols;

			m_OKButton.Text = "OK";
			m_OKButton.Location = new Point(152, 66);
			m_OKButton.DialogResult = DialogResult.OK;
			m_CancelButton.Text = "Cancel";
			m_CancelButton.Location = new Point(233, 66);
			m_CancelButton.DialogResult = DialogResult.Cancel;

			Controls.AddRange(new Control[] { label, m_SymbolsTextBox, m_OKButton, m_CancelButton });
			AcceptButton = m_OKButton;
			CancelButton = m_CancelButton;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
		}

		public string Symbols
		{
			// Read from the live text box and trimmed, so it gives a value after the dialog closes
			// whichever button was used; the caller has to check the dialog result itself.
			get { return m_SymbolsTextBox.Text.Trim(); }
		}
	}
}
