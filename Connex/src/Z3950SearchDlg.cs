/*
 * Asks for a Z39.50 index and a search term for the named target, then exposes the choice through
 * Index and Term once the dialog closes. The dialog sends nothing itself; the target text only
 * labels the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Z3950SearchLib;

namespace Connex
{
	/// <summary>
	/// Tools > Z39.50 > Search: the index and the term to search the connected target for.
	/// </summary>
	internal class Z3950SearchDlg : Form
	{
		/// <summary>
		/// The indexes offered, in the order of the index combo box.
		/// </summary>
		private static readonly Z3950Connection.UseAttribute[] m_aIndexes = new Z3950Connection.UseAttribute[] {
			Z3950Connection.UseAttribute.Any, Z3950Connection.UseAttribute.Title, Z3950Connection.UseAttribute.Author,
			Z3950Connection.UseAttribute.PersonalName, Z3950Connection.UseAttribute.Subject, Z3950Connection.UseAttribute.ISBN,
			Z3950Connection.UseAttribute.ISSN, Z3950Connection.UseAttribute.LocalNumber };
		/// <summary>
		/// Display texts for m_aIndexes, item for item. Both arrays must keep the same length and
		/// order, because Index maps the combo position straight into m_aIndexes. Position 0,
		/// Keyword, is Any, and position 7 is LocalNumber.
		/// </summary>
		private static readonly string[] m_asIndexTexts = new string[] {
			"Keyword", "Title", "Author", "Personal name", "Subject", "ISBN", "ISSN", "Control number" };

		private ComboBox m_IndexCombo = new ComboBox();
		private TextBox m_TermText = new TextBox();
		private Button m_OKButton = new Button();
		private Button m_CancelButton = new Button();

		public Z3950SearchDlg(string sTarget)
		{
			Label targetLabel = new Label();
			Label indexLabel = new Label();
			Label termLabel = new Label();
			SuspendLayout();

			targetLabel.Text = "Target: " + sTarget;
			targetLabel.Location = new Point(8, 8);
			targetLabel.Size = new Size(364, 20);

			indexLabel.Text = "Index:";
			indexLabel.Location = new Point(8, 39);
			indexLabel.Size = new Size(60, 20);
			m_IndexCombo.Name = "IndexCombo";
			// A drop-down list accepts no typed text. SelectedIndex starts at 0, and the user can
			// only move it to another item.
			m_IndexCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			m_IndexCombo.Items.AddRange(m_asIndexTexts);
			m_IndexCombo.SelectedIndex = 0;
			m_IndexCombo.Location = new Point(72, 36);
			m_IndexCombo.Size = new Size(300, 21);

			termLabel.Text = "Search for:";
			termLabel.Location = new Point(8, 68);
			termLabel.Size = new Size(60, 20);
			m_TermText.Name = "TermText";
			m_TermText.Location = new Point(72, 65);
			m_TermText.Size = new Size(300, 20);

			m_OKButton.Name = "OKButton";
			m_OKButton.Text = "OK";
			m_OKButton.Location = new Point(216, 96);
			m_OKButton.Size = new Size(75, 23);
			// Both buttons close the modal dialog by setting its DialogResult, without click
			// handlers.
			m_OKButton.DialogResult = DialogResult.OK;
			m_CancelButton.Name = "CancelButton";
			m_CancelButton.Text = "Cancel";
			m_CancelButton.Location = new Point(297, 96);
			m_CancelButton.Size = new Size(75, 23);
			m_CancelButton.DialogResult = DialogResult.Cancel;

			AcceptButton = m_OKButton;
			CancelButton = m_CancelButton;
			ClientSize = new Size(380, 127);
			Controls.AddRange(new Control[] { targetLabel, indexLabel, m_IndexCombo, termLabel, m_TermText, m_OKButton, m_CancelButton });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Name = "Z3950SearchDlg";
			Text = "Z39.50 Search";
			ResumeLayout(false);
		}

		/// <summary>
		/// The index chosen.
		/// </summary>
		public Z3950Connection.UseAttribute Index
		{
			// Combo item 2, Author, returns UseAttribute.Author.
			get { return m_aIndexes[m_IndexCombo.SelectedIndex]; }
		}

		/// <summary>
		/// The term to search for.
		/// </summary>
		public string Term
		{
			// Leading and trailing white space is removed, so '  smith ' gives 'smith' and a blank
			// entry gives an empty string.
			get { return m_TermText.Text.Trim(); }
		}
	}
}
