/*
 * Asks for the local file to copy or move records to, either typed in or picked with Browse. On OK
 * the text is resolved against the starting folder into FilePath and the dialog closes with OK.
 * Blank input leaves it open.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Connex
{
	/// <summary>
	/// Asks the local file records are copied or moved to.
	/// </summary>
	internal class LFCopyMoveDlg : Form
	{
		private TextBox m_FileText = null;
		private string m_sFolder;

		/// <summary>
		/// 'sFolder' is where Browse starts and where a file named without a folder is.
		/// </summary>
		public LFCopyMoveDlg(string sTitle, string sFolder)
		{
			m_sFolder = sFolder;
			Label fileLabel = new Label();
			m_FileText = new TextBox();
			Button browseButton = new Button();
			Button okButton = new Button();
			Button cancelButton = new Button();
			SuspendLayout();

			fileLabel.Text = "To local file:";
			fileLabel.Location = new Point(8, 12);
			fileLabel.Size = new Size(88, 16);
			m_FileText.Name = "FileText";
			m_FileText.Location = new Point(100, 8);
			m_FileText.Size = new Size(240, 20);
			browseButton.Text = "Browse...";
			browseButton.Location = new Point(348, 6);
			browseButton.Size = new Size(75, 23);
			browseButton.Click += new EventHandler(BrowseButton_Click);
			okButton.Name = "OKButton";
			okButton.Text = "OK";
			okButton.Location = new Point(267, 44);
			okButton.Size = new Size(75, 23);
			okButton.Click += new EventHandler(OKButton_Click);
			cancelButton.Text = "Cancel";
			cancelButton.Location = new Point(348, 44);
			cancelButton.Size = new Size(75, 23);
			cancelButton.DialogResult = DialogResult.Cancel;

			AcceptButton = okButton;
			CancelButton = cancelButton;
			ClientSize = new Size(432, 76);
			Controls.AddRange(new Control[] { fileLabel, m_FileText, browseButton, okButton, cancelButton });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Name = "LFCopyMoveDlg";
			Text = sTitle;
			ResumeLayout(false);
		}

		/// <summary>
		/// The full path of the local file chosen.
		/// </summary>
		public string FilePath { get; private set; }

		private void BrowseButton_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				// CheckFileExists is false so that a file that does not exist yet can be picked,
				// such as a new local file to create.
				dlg.CheckFileExists = false;
				dlg.InitialDirectory = m_sFolder;
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					m_FileText.Text = dlg.FileName;
				}
			}
		}

		private void OKButton_Click(object sender, EventArgs e)
		{
			// Blank input does nothing: the dialog stays open, and FilePath is not set.
			if (m_FileText.Text.Trim() == "")
			{
				return;
			}
			// Path.Combine keeps a rooted path as it is, so only relative names are joined to
			// m_sFolder. GetFullPath then resolves them. For example, folder C:\Files and
			// "sub\..\out.db" give C:\Files\out.db, while "D:\x.db" stays D:\x.db.
			FilePath = Path.GetFullPath(Path.Combine(m_sFolder, m_FileText.Text.Trim()));
			DialogResult = DialogResult.OK;
		}
	}
}
