/*
 * Builds a fixed-size modal dialog for a batch run: a checked list of local files plus option
 * checkboxes and two My Status text boxes. The caller supplies the default bibliographic and
 * authority files, shows the dialog, and after OK reads the properties. Each property reads its
 * control live, with no validation and no link between options. A My Status text is returned
 * whether or not its checkbox is set, and CheckDateReplaced is returned independently of
 * ProcessActions, even though it is laid out under it.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;

namespace Connex
{
	/// <summary>
	/// Batch > Process Batch: the local files a batch run goes through and what it does with
	/// them: their search keys, the online actions and exports waiting in them, their labels, and
	/// what the records found by the searches take (My Status, the default constant data).
	/// </summary>
	internal class BatchProcessDlg : Form
	{
		/// <summary>
		/// Every item is a path string, from the constructor or AddButton_Click, which LocalFiles
		/// relies on when it casts items back to string.
		/// </summary>
		private CheckedListBox m_FilesList = null;
		private CheckBox m_SearchesCheck = null;
		private CheckBox m_ActionsCheck = null;
		private CheckBox m_CheckDateReplacedCheck = null;
		private CheckBox m_ExportsCheck = null;
		private CheckBox m_LabelsCheck = null;
		private CheckBox m_BibMyStatusCheck = null;
		private TextBox m_BibMyStatusText = null;
		private CheckBox m_AuthMyStatusCheck = null;
		private TextBox m_AuthMyStatusText = null;
		private CheckBox m_BibCDCheck = null;
		private CheckBox m_AuthCDCheck = null;

		public BatchProcessDlg(string sTitle, string sDefaultBibFile, string sDefaultAuthFile)
		{
			Text = sTitle;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(480, 410);

			Label label = new Label();
			label.Text = "Local files:";
			label.SetBounds(8, 8, 300, 16);
			m_FilesList = new CheckedListBox();
			m_FilesList.Name = "LocalFilesList";
			m_FilesList.CheckOnClick = true;
			m_FilesList.SetBounds(8, 28, 370, 90);
			// The bibliographic default starts checked and the authority default unchecked; if
			// both paths are equal, the file is listed twice.
			m_FilesList.Items.Add(sDefaultBibFile, true);
			m_FilesList.Items.Add(sDefaultAuthFile, false);
			Button addButton = new Button();
			addButton.Text = "Add...";
			addButton.SetBounds(386, 28, 86, 24);
			addButton.Click += new EventHandler(AddButton_Click);
			Controls.AddRange(new Control[] { label, m_FilesList, addButton });

			// Rows step 24 pixels down from 128, and the left of 28 indents the date-replaced
			// option under online actions; the first five options default to on, the My Status and
			// constant-data ones to off.
			m_SearchesCheck = AddCheck("SearchesCheck", "Search the search keys", 8, 128, true);
			m_ActionsCheck = AddCheck("ActionsCheck", "Process online actions", 8, 152, true);
			m_CheckDateReplacedCheck = AddCheck("CheckDateReplacedCheck", "Check the date replaced", 28, 176, true);
			m_ExportsCheck = AddCheck("ExportsCheck", "Process exports", 8, 200, true);
			m_LabelsCheck = AddCheck("LabelsCheck", "Print labels", 8, 224, true);
			m_BibMyStatusCheck = AddCheck("BibMyStatusCheck", "Bibliographic records found take My Status:", 8, 256, false);
			m_BibMyStatusText = AddText("BibMyStatusText", 300, 256);
			m_AuthMyStatusCheck = AddCheck("AuthMyStatusCheck", "Authority records found take My Status:", 8, 280, false);
			m_AuthMyStatusText = AddText("AuthMyStatusText", 300, 280);
			m_BibCDCheck = AddCheck("BibCDCheck", "Apply the default bibliographic constant data", 8, 304, false);
			m_AuthCDCheck = AddCheck("AuthCDCheck", "Apply the default authority constant data", 8, 328, false);

			Button okButton = new Button();
			okButton.Text = "OK";
			okButton.DialogResult = DialogResult.OK;
			okButton.SetBounds(310, 376, 75, 24);
			Button cancelButton = new Button();
			cancelButton.Text = "Cancel";
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.SetBounds(397, 376, 75, 24);
			Controls.AddRange(new Control[] { okButton, cancelButton });
			CancelButton = cancelButton;
		}

		/// <summary>
		/// Creates, names, places and adds the checkbox, returning it so the constructor can store
		/// it in a field; the width of 290 ends at 298, just clear of the text boxes that start at
		/// 300.
		/// </summary>
		private CheckBox AddCheck(string sName, string sText, int nLeft, int nTop, bool bChecked)
		{
			CheckBox check = new CheckBox();
			check.Name = sName;
			check.Text = sText;
			check.Checked = bChecked;
			check.SetBounds(nLeft, nTop, 290, 20);
			Controls.Add(check);
			return check;
		}

		/// <summary>
		/// The width of 172 makes the box end at 472, leaving the same 8-pixel margin as the left
		/// edge of the 480-wide client area.
		/// </summary>
		private TextBox AddText(string sName, int nLeft, int nTop)
		{
			TextBox text = new TextBox();
			text.Name = sName;
			text.SetBounds(nLeft, nTop, 172, 20);
			Controls.Add(text);
			return text;
		}

		/// <summary>
		/// The picker allows several files, filtered to *.db with an all-files fallback, and each
		/// chosen path is appended already checked. Paths already listed are not filtered out, so
		/// they appear twice and LocalFiles returns them twice; Cancel leaves the list unchanged.
		/// </summary>
		private void AddButton_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				dlg.Filter = "Local files (*.db)|*.db|All files (*.*)|*.*";
				dlg.Multiselect = true;
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					foreach (string sFile in dlg.FileNames)
					{
						m_FilesList.Items.Add(sFile, true);
					}
				}
			}
		}

		/// <summary>
		/// The files checked.
		/// </summary>
		public StringCollection LocalFiles
		{
			get
			{
				// CheckedItems follows list order, so the defaults come first and added files
				// follow in the order they were picked; with nothing checked, the collection is
				// empty.
				StringCollection scFiles = new StringCollection();
				foreach (object oFile in m_FilesList.CheckedItems)
				{
					scFiles.Add((string)oFile);
				}
				return scFiles;
			}
		}

		public bool ProcessSearches
		{
			get { return m_SearchesCheck.Checked; }
		}

		public bool ProcessActions
		{
			get { return m_ActionsCheck.Checked; }
		}

		public bool CheckDateReplaced
		{
			get { return m_CheckDateReplacedCheck.Checked; }
		}

		public bool ProcessExports
		{
			get { return m_ExportsCheck.Checked; }
		}

		public bool ProcessLabels
		{
			get { return m_LabelsCheck.Checked; }
		}

		public bool ApplyBibMyStatus
		{
			get { return m_BibMyStatusCheck.Checked; }
		}

		/// <summary>
		/// Returns the text exactly as typed, possibly empty, regardless of ApplyBibMyStatus;
		/// AuthMyStatus behaves the same with ApplyAuthMyStatus.
		/// </summary>
		public string BibMyStatus
		{
			get { return m_BibMyStatusText.Text; }
		}

		public bool ApplyAuthMyStatus
		{
			get { return m_AuthMyStatusCheck.Checked; }
		}

		public string AuthMyStatus
		{
			get { return m_AuthMyStatusText.Text; }
		}

		public bool ApplyBibCD
		{
			get { return m_BibCDCheck.Checked; }
		}

		public bool ApplyAuthCD
		{
			get { return m_AuthCDCheck.Checked; }
		}
	}
}
