/*
 * A modeless-style find/replace form that works on a single CatRecord, the one given at
 * construction. Each button checks that there is text to find, builds RichTextBoxFinds flags from
 * the three checkboxes, and hands the search to the record's EditorFindNext, EditorReplace or
 * EditorReplaceAll. Messages come from the application's message resources, formatted with the
 * search text or the replacement count. Close has no handler and only ends the dialog with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CatRecordLib;

namespace Connex
{
	/// <summary>
	/// Edit > Find/Replace: finds text in the field texts of the active record from the caret on,
	/// and replaces it once or everywhere.
	/// </summary>
	internal class FindReplaceDlg : Form
	{
		/// <summary>
		/// Every search and replace acts on this record for the dialog's whole life.
		/// </summary>
		private CatRecord m_Record = null;
		private TextBox m_FindText = null;
		private TextBox m_ReplaceText = null;
		private CheckBox m_MatchCaseCheck = null;
		private CheckBox m_WholeWordCheck = null;
		private CheckBox m_UpCheck = null;

		public FindReplaceDlg(CatRecord rec)
		{
			m_Record = rec;
			Text = "Find/Replace";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(420, 150);

			m_FindText = AddTextRow("Find:", "FindText", 10);
			m_ReplaceText = AddTextRow("Replace with:", "ReplaceText", 38);
			m_MatchCaseCheck = AddCheck("Match case", 70);
			m_WholeWordCheck = AddCheck("Whole word", 94);
			m_UpCheck = AddCheck("Search up", 118);
			Button findButton = AddButton("Find Next", 10, new EventHandler(FindNext_Click));
			AddButton("Replace", 40, new EventHandler(Replace_Click));
			AddButton("Replace All", 70, new EventHandler(ReplaceAll_Click));
			Button closeButton = AddButton("Close", 110, null);
			closeButton.DialogResult = DialogResult.Cancel;
			// Enter runs Find Next, and Esc triggers Close.
			AcceptButton = findButton;
			CancelButton = closeButton;
		}

		/// <summary>
		/// The text to find; an empty one is refused with a message.
		/// </summary>
		private string FindText
		{
			get { return m_FindText.Text; }
		}

		private string ReplaceText
		{
			get { return m_ReplaceText.Text; }
		}

		private TextBox AddTextRow(string sLabel, string sName, int nTop)
		{
			Label label = new Label();
			label.Text = sLabel;
			label.SetBounds(8, nTop + 3, 84, 16);
			TextBox text = new TextBox();
			text.Name = sName;
			text.SetBounds(96, nTop, 210, 20);
			Controls.Add(label);
			Controls.Add(text);
			return text;
		}

		private CheckBox AddCheck(string sText, int nTop)
		{
			CheckBox check = new CheckBox();
			check.Text = sText;
			check.SetBounds(96, nTop, 200, 20);
			Controls.Add(check);
			return check;
		}

		private Button AddButton(string sText, int nTop, EventHandler handler)
		{
			Button button = new Button();
			button.Text = sText;
			button.SetBounds(318, nTop, 94, 24);
			if (handler != null)
				button.Click += handler;
			Controls.Add(button);
			return button;
		}

		private RichTextBoxFinds Finds
		{
			get
			{
				// Each checked box adds one flag. For example, Match case together with Search up
				// gives MatchCase | Reverse, and no checks gives None.
				RichTextBoxFinds eFinds = RichTextBoxFinds.None;
				if (m_MatchCaseCheck.Checked)
					eFinds |= RichTextBoxFinds.MatchCase;
				if (m_WholeWordCheck.Checked)
					eFinds |= RichTextBoxFinds.WholeWord;
				if (m_UpCheck.Checked)
					eFinds |= RichTextBoxFinds.Reverse;
				return eFinds;
			}
		}

		private bool CheckFindText()
		{
			if (FindText.Length == 0)
			{
				ShowMessage("FindNoText");
				m_FindText.Focus();
				return false;
			}
			return true;
		}

		private void ShowMessage(string sName, params object[] args)
		{
			// The resource string sName is looked up in the application's culture and used as a
			// format. The args fill its placeholders, such as the search text for
			// FindTextNotFound.
			string sMessage = AppDesktop.m_MessageResourceMgr.GetString(sName, AppDesktop.m_ci);
			MessageBox.Show(this, String.Format(sMessage, args), Text);
		}

		private void FindNext_Click(object sender, EventArgs e)
		{
			// Short-circuit order matters here: an empty search text is reported by CheckFindText,
			// and the record is then never searched.
			if (CheckFindText() && !m_Record.EditorFindNext(FindText, Finds))
				ShowMessage("FindTextNotFound", FindText);
		}

		private void Replace_Click(object sender, EventArgs e)
		{
			if (CheckFindText() && !m_Record.EditorReplace(FindText, Finds, ReplaceText))
				ShowMessage("FindTextNotFound", FindText);
		}

		private void ReplaceAll_Click(object sender, EventArgs e)
		{
			// The count from EditorReplaceAll is placeholder {0} and the search text is {1}. A
			// count of zero is still reported through this message, not through FindTextNotFound.
			if (CheckFindText())
				ShowMessage("FindReplacedCount", m_Record.EditorReplaceAll(FindText, ReplaceText, Finds), FindText);
		}
	}
}
