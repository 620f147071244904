/*
 * Loads named texts from an XML file into a two-column grid, lets the user edit, add and delete
 * rows, and on OK writes the grid back to the same file. LoadTextStrings and SaveTextStrings are
 * static, so other code can read or write the file without the dialog. TextStrings turns the grid
 * into the same list of DictionaryEntry items that SaveTextStrings takes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Connex
{
	/// <summary>
	/// Tools > Text Strings: named texts kept in the profile's text strings file, which the
	/// quick-tools Text Strings button inserts into the active record. The file is
	/// &lt;TextStrings&gt;&lt;TextString Name="name"&gt;text&lt;/TextString&gt;...&lt;/TextStrings&gt;.
	/// OK writes the file; Cancel leaves it as it was.
	/// </summary>
	internal class TextStringsDlg : Form
	{
		private const string ROOT_ELEMENT = "TextStrings";
		private const string STRING_ELEMENT = "TextString";
		private const string NAME_ATTRIBUTE = "Name";

		/// <summary>
		/// The file loaded in the constructor and written again by Save.
		/// </summary>
		private string m_sPath = null;
		private DataGridView m_Grid = null;
		private Button m_DeleteButton = null;
		private Button m_OKButton = null;
		private Button m_CancelButton = null;

		public TextStringsDlg(string sPath)
		{
			m_sPath = sPath;
			InitializeComponent();
			foreach (DictionaryEntry de in LoadTextStrings(sPath))
			{
				m_Grid.Rows.Add((string)de.Key, (string)de.Value);
			}
		}

		private void InitializeComponent()
		{
			m_Grid = new DataGridView();
			m_DeleteButton = new Button();
			m_OKButton = new Button();
			m_CancelButton = new Button();
			SuspendLayout();

			m_Grid.Name = "TextStringsGrid";
			m_Grid.Location = new Point(8, 8);
			m_Grid.Size = new Size(464, 300);
			m_Grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			m_Grid.AllowUserToAddRows = true;
			m_Grid.AllowUserToDeleteRows = true;
			m_Grid.RowHeadersVisible = false;
			m_Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			m_Grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			m_Grid.Columns.Add("NameColumn", "Name");
			m_Grid.Columns.Add("TextColumn", "Text");
			m_Grid.Columns[0].FillWeight = 30;
			m_Grid.Columns[1].FillWeight = 70;

			m_DeleteButton.Name = "DeleteButton";
			m_DeleteButton.Text = "Delete";
			m_DeleteButton.Location = new Point(8, 316);
			m_DeleteButton.Size = new Size(75, 23);
			m_DeleteButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			m_DeleteButton.Click += new EventHandler(DeleteButton_Click);

			m_OKButton.Name = "OKButton";
			m_OKButton.Text = "OK";
			m_OKButton.Location = new Point(316, 316);
			m_OKButton.Size = new Size(75, 23);
			m_OKButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			m_OKButton.Click += new EventHandler(OKButton_Click);

			m_CancelButton.Name = "CancelButton";
			m_CancelButton.Text = "Cancel";
			m_CancelButton.Location = new Point(397, 316);
			m_CancelButton.Size = new Size(75, 23);
			m_CancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			m_CancelButton.DialogResult = DialogResult.Cancel;

			CancelButton = m_CancelButton;
			ClientSize = new Size(480, 348);
			Controls.AddRange(new Control[] { m_Grid, m_DeleteButton, m_OKButton, m_CancelButton });
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Name = "TextStringsDlg";
			Text = "Text Strings";
			ResumeLayout(false);
		}

		/// <summary>
		/// The strings as edited: DictionaryEntry(name, text) in grid order, rows without a name
		/// left out.
		/// </summary>
		public ArrayList TextStrings
		{
			get
			{
				// Commits the cell still being edited; without this, the last typed value would be
				// missing from the list.
				m_Grid.EndEdit();
				ArrayList al = new ArrayList();
				foreach (DataGridViewRow row in m_Grid.Rows)
				{
					// Skips the blank row that AllowUserToAddRows keeps at the bottom of the grid.
					if (row.IsNewRow)
					{
						continue;
					}
					string sName = (row.Cells[0].Value == null) ? "" : row.Cells[0].Value.ToString().Trim();
					string sText = (row.Cells[1].Value == null) ? "" : row.Cells[1].Value.ToString();
					// Names are trimmed but texts are not; rows with the same name are all kept,
					// in grid order.
					if (sName.Length > 0)
					{
						al.Add(new DictionaryEntry(sName, sText));
					}
				}
				return al;
			}
		}

		/// <summary>
		/// Reads the text strings file: DictionaryEntry(name, text) in file order; empty if the
		/// file does not exist.
		/// </summary>
		public static ArrayList LoadTextStrings(string sPath)
		{
			ArrayList al = new ArrayList();
			if (String.IsNullOrEmpty(sPath) || !File.Exists(sPath))
			{
				return al;
			}
			XmlDocument doc = new XmlDocument();
			// Keeps whitespace inside the texts so that InnerText returns them as stored.
			doc.PreserveWhitespace = true;
			doc.Load(sPath);
			foreach (XmlNode node in doc.DocumentElement.ChildNodes)
			{
				XmlElement el = node as XmlElement;
				// Only direct children of the root named TextString count, and the root's own name
				// is not checked. An element without a Name attribute gives an empty name, and
				// TextStrings drops that row on the next save.
				if (el != null && el.Name == STRING_ELEMENT)
				{
					al.Add(new DictionaryEntry(el.GetAttribute(NAME_ATTRIBUTE), el.InnerText));
				}
			}
			return al;
		}

		/// <summary>
		/// Writes the text strings file from DictionaryEntry(name, text) items.
		/// </summary>
		public static void SaveTextStrings(string sPath, ArrayList alStrings)
		{
			XmlDocument doc = new XmlDocument();
			doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
			XmlElement root = doc.CreateElement(ROOT_ELEMENT);
			doc.AppendChild(root);
			foreach (DictionaryEntry de in alStrings)
			{
				XmlElement el = doc.CreateElement(STRING_ELEMENT);
				el.SetAttribute(NAME_ATTRIBUTE, (string)de.Key);
				el.InnerText = (string)de.Value;
				root.AppendChild(el);
			}
			string sDir = Path.GetDirectoryName(sPath);
			if (!String.IsNullOrEmpty(sDir))
			{
				// Creates the folder for the file if it does not exist yet, so saving into a new
				// folder succeeds.
				Directory.CreateDirectory(sDir);
			}
			doc.Save(sPath);
		}

		/// <summary>
		/// Writes the edited strings to the file.
		/// </summary>
		public void Save()
		{
			SaveTextStrings(m_sPath, TextStrings);
		}

		private void DeleteButton_Click(object sender, EventArgs e)
		{
			foreach (DataGridViewRow row in m_Grid.SelectedRows)
			{
				// The add-row placeholder at the bottom cannot be removed, so it is skipped even
				// when selected.
				if (!row.IsNewRow)
				{
					m_Grid.Rows.Remove(row);
				}
			}
		}

		private void OKButton_Click(object sender, EventArgs e)
		{
			// Save runs first: if it throws, DialogResult is never set and the dialog stays open.
			Save();
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
