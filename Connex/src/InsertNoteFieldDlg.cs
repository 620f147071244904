/*
 * Lays out one labelled text box per subfield of the chosen tag's table, plus a combo for the
 * first indicator. On OK it joins the non-empty subfields, in table order, into a field string.
 * The date subfield ($d for 541, $c for 583) is validated by IsDate. A bad date or an empty field
 * shows a resource message and keeps the dialog open. FieldText stays empty until OK succeeds.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using UtilityLib;

namespace Connex
{
	/// <summary>
	/// Edit > Guided Entry > Insert 541 (immediate source of acquisition) and Insert 583 (action
	/// note): a box for each subfield and the privacy indicator; OK builds the field's text. A
	/// field with no subfield, or a date not written yyyy, yyyymm or yyyymmdd, is refused.
	/// </summary>
	internal class InsertNoteFieldDlg : Form
	{
		/// <summary>
		/// Subfield code and label of each box, per tag; the date subfield is checked.
		/// </summary>
		private static readonly string[,] m_sa541 = {
			{ "a", "Source of acquisition" }, { "b", "Address" }, { "c", "Method of acquisition" },
			{ "d", "Date of acquisition" }, { "e", "Accession number" }, { "f", "Owner" },
			{ "h", "Purchase price" }, { "n", "Extent" }, { "o", "Type of unit" }, { "3", "Materials specified" },
			{ "5", "Institution" } };
		private static readonly string[,] m_sa583 = {
			{ "a", "Action" }, { "b", "Action identification" }, { "c", "Time/date of action" },
			{ "d", "Action interval" }, { "e", "Contingency for action" }, { "f", "Authorization" },
			{ "h", "Jurisdiction" }, { "i", "Method of action" }, { "j", "Site of action" },
			{ "k", "Action agent" }, { "l", "Status" }, { "n", "Extent" }, { "o", "Type of unit" },
			{ "x", "Nonpublic note" }, { "z", "Public note" }, { "2", "Source of term" },
			{ "3", "Materials specified" }, { "5", "Institution" } };

		private string m_sTag = null;
		private string m_sDateCode = null;
		private string[,] m_saSubfields = null;
		private TextBox[] m_aBoxes = null;
		private ComboBox m_PrivacyCombo = null;
		private string m_sFieldText = "";

		public InsertNoteFieldDlg(string sTag)
		{
			m_sTag = sTag;
			// Any tag other than "541" gets the 583 table and date code "c".
			m_saSubfields = (sTag == "541") ? m_sa541 : m_sa583;
			m_sDateCode = (sTag == "541") ? "d" : "c";
			Text = "Insert " + sTag;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;

			int nRows = m_saSubfields.GetLength(0);
			Label privacyLabel = new Label();
			privacyLabel.Text = "Privacy:";
			privacyLabel.SetBounds(8, 11, 150, 16);
			m_PrivacyCombo = new ComboBox();
			m_PrivacyCombo.Name = "PrivacyCombo";
			m_PrivacyCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			m_PrivacyCombo.Items.AddRange(new object[] { "# No information", "0 Private", "1 Not private" });
			m_PrivacyCombo.SelectedIndex = 0;
			m_PrivacyCombo.SetBounds(164, 8, 160, 20);
			Controls.Add(privacyLabel);
			Controls.Add(m_PrivacyCombo);
			m_aBoxes = new TextBox[nRows];
			for (int i = 0; i < nRows; i++)
			{
				Label label = new Label();
				// The labels show the subfield delimiter, the code and the name, such as the
				// delimiter followed by "a Action:" for 583.
				label.Text = ALAChars.SubfieldDelimiter + m_saSubfields[i, 0] + " " + m_saSubfields[i, 1] + ":";
				label.SetBounds(8, 39 + i * 26, 150, 16);
				m_aBoxes[i] = new TextBox();
				m_aBoxes[i].Name = "Subfield" + m_saSubfields[i, 0];
				m_aBoxes[i].SetBounds(164, 36 + i * 26, 300, 20);
				Controls.Add(label);
				Controls.Add(m_aBoxes[i]);
			}
			// Rows are 26 apart, starting at 36, and the buttons sit below the last one. For 541's
			// 11 rows, nTop = 44 + 286 = 330, and the client height is 364.
			int nTop = 44 + nRows * 26;
			Button okButton = new Button();
			okButton.Text = "OK";
			okButton.SetBounds(284, nTop, 86, 26);
			okButton.Click += new EventHandler(OKButton_Click);
			Button cancelButton = new Button();
			cancelButton.Text = "Cancel";
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.SetBounds(378, nTop, 86, 26);
			Controls.Add(okButton);
			Controls.Add(cancelButton);
			AcceptButton = okButton;
			CancelButton = cancelButton;
			ClientSize = new Size(472, nTop + 34);
		}

		/// <summary>
		/// The field for RecordEditor.InsertField: added mark, tag, indicators, text.
		/// </summary>
		public string FieldText
		{
			get { return m_sFieldText; }
		}

		private void OKButton_Click(object sender, EventArgs e)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < m_aBoxes.Length; i++)
			{
				// Data is trimmed, and empty boxes are skipped, so their subfields never appear in
				// the field.
				string sData = m_aBoxes[i].Text.Trim();
				if (sData.Length == 0)
					continue;
				if (m_saSubfields[i, 0] == m_sDateCode && !IsDate(sData))
				{
					ShowMessage("GuidedEntryBadDate", m_saSubfields[i, 1]);
					m_aBoxes[i].Focus();
					return;
				}
				// The editor leaves out the code of an $a that comes first.
				if (sb.Length > 0 || m_saSubfields[i, 0] != "a")
					sb.Append(ALAChars.SubfieldDelimiter).Append(m_saSubfields[i, 0]).Append(' ');
				sb.Append(sData).Append(' ');
			}
			// A field with no subfield at all is refused, and FieldText stays empty.
			if (sb.Length == 0)
			{
				ShowMessage("GuidedEntryEmptyField", m_sTag);
				return;
			}
			// The first character of the combo text is the indicator. "0 Private" gives "0", "1
			// Not private" gives "1", and "#" for No information becomes a blank.
			string sIndicator1 = m_PrivacyCombo.Text.Substring(0, 1).Replace("#", " ");
			// Each subfield adds a trailing space, which TrimEnd removes from the last one. For
			// example, 541 with $a "Gift", $d "2020" and No information gives "2541", a blank
			// indicator 1, a blank indicator 2, "Gift " and then the delimiter, "d 2020".
			m_sFieldText = "2" + m_sTag + sIndicator1 + " " + sb.ToString().TrimEnd(' ');
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// yyyy, yyyymm or yyyymmdd.
		/// </summary>
		private static bool IsDate(string sData)
		{
			DateTime dt;
			// The length test lets only the lengths of the three patterns reach TryParseExact.
			// Impossible dates still fail, so "202013", which has month 13, is refused.
			return (sData.Length == 4 || sData.Length == 6 || sData.Length == 8)
				&& DateTime.TryParseExact(sData, new string[] { "yyyy", "yyyyMM", "yyyyMMdd" }, null, System.Globalization.DateTimeStyles.None, out dt);
		}

		private void ShowMessage(string sName, string sArg)
		{
			MessageBox.Show(this, String.Format(AppDesktop.m_MessageResourceMgr.GetString(sName, AppDesktop.m_ci), sArg), Text);
		}
	}
}
