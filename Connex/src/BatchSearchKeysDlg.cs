using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;

namespace Connex
{
	/// <summary>
	/// Batch > Enter Search Keys: the search keys a local file keeps for the next batch run, one
	/// a line, each a search as the command line takes it ("ti:annual report").
	/// </summary>
	internal class BatchSearchKeysDlg : Form
	{
		private TextBox m_KeysText = null;

		public BatchSearchKeysDlg(string sTitle, string sFileName, StringCollection scKeys)
		{
			Text = sTitle;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(440, 300);

			Label label = new Label();
			label.Text = "Search keys of " + sFileName + ", one a line:";
			label.SetBounds(8, 8, 424, 16);
			m_KeysText = new TextBox();
			m_KeysText.Name = "SearchKeysText";
			m_KeysText.Multiline = true;
			m_KeysText.AcceptsReturn = true;
			m_KeysText.ScrollBars = ScrollBars.Vertical;
			m_KeysText.SetBounds(8, 28, 424, 230);
			if (scKeys != null)
			{
				string[] saKeys = new string[scKeys.Count];
				scKeys.CopyTo(saKeys, 0);
				m_KeysText.Text = String.Join("\r\n", saKeys);
			}
			Button okButton = new Button();
			okButton.Text = "OK";
			okButton.DialogResult = DialogResult.OK;
			okButton.SetBounds(270, 268, 75, 24);
			Button cancelButton = new Button();
			cancelButton.Text = "Cancel";
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.SetBounds(357, 268, 75, 24);
			Controls.AddRange(new Control[] { label, m_KeysText, okButton, cancelButton });
			CancelButton = cancelButton;
		}

		/// <summary>
		/// The keys entered, blank lines left out.
		/// </summary>
		public StringCollection SearchKeys
		{
			get
			{
				StringCollection scKeys = new StringCollection();
				foreach (string sLine in m_KeysText.Text.Replace("\r\n", "\n").Split('\n'))
				{
					if (sLine.Trim() != "")
					{
						scKeys.Add(sLine.Trim());
					}
				}
				return scKeys;
			}
		}
	}
}
