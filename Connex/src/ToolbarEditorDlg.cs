using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Connex
{
	/// <summary>
	/// Tools > Toolbar Editor: the menu commands that may have a button on the client toolbar,
	/// checked when their button shows, in toolbar order (Up and Down move a command), and the
	/// separators between them.
	/// </summary>
	internal class ToolbarEditorDlg : Form
	{
		/// <summary>
		/// Menu item names in list order; the list shows their texts.
		/// </summary>
		private ArrayList m_alNames = new ArrayList();
		/// <summary>
		/// The name that stands for a separator.
		/// </summary>
		private string m_sSeparator = null;
		private const string SEPARATOR_TEXT = "----------";
		private CheckedListBox m_CommandsList = null;
		private Button m_UpButton = null;
		private Button m_DownButton = null;
		private Button m_OKButton = null;
		private Button m_CancelButton = null;

		/// <summary>
		/// asNames/asTexts: the commands (menu item names and their texts); alShown: the names
		/// whose buttons show now, in toolbar order, where sSeparator stands for a separator.
		/// Shown commands come first, in that order; one unchecked separator is offered last.
		/// </summary>
		public ToolbarEditorDlg(string[] asNames, string[] asTexts, ArrayList alShown, string sSeparator)
		{
			m_sSeparator = sSeparator;
			InitializeComponent();
			Hashtable htTexts = new Hashtable();
			for (int i = 0; i < asNames.Length; i++)
			{
				htTexts[asNames[i]] = asTexts[i];
			}
			foreach (string sName in alShown)
			{
				if (sName == m_sSeparator)
				{
					AddItem(sName, SEPARATOR_TEXT, true);
				}
				else if (htTexts.ContainsKey(sName) && !m_alNames.Contains(sName))
				{
					AddItem(sName, (string)htTexts[sName], true);
				}
			}
			foreach (string sName in asNames)
			{
				if (!m_alNames.Contains(sName))
				{
					AddItem(sName, (string)htTexts[sName], false);
				}
			}
			AddItem(m_sSeparator, SEPARATOR_TEXT, false);
		}

		private void AddItem(string sName, string sText, bool bChecked)
		{
			m_alNames.Add(sName);
			m_CommandsList.Items.Add(new ListEntry(sText), bChecked);
		}

		/// <summary>
		/// A list item: its own object, so that items of the same text (separators, commands
		/// of different menus) keep their own check marks.
		/// </summary>
		private class ListEntry
		{
			private string m_sText;

			public ListEntry(string sText)
			{
				m_sText = sText;
			}

			public override string ToString()
			{
				return m_sText;
			}
		}

		private void InitializeComponent()
		{
			m_CommandsList = new CheckedListBox();
			m_UpButton = new Button();
			m_DownButton = new Button();
			m_OKButton = new Button();
			m_CancelButton = new Button();
			SuspendLayout();

			m_CommandsList.Name = "CommandsList";
			m_CommandsList.Location = new Point(8, 8);
			m_CommandsList.Size = new Size(360, 364);
			m_CommandsList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			m_CommandsList.CheckOnClick = true;

			m_UpButton.Name = "UpButton";
			m_UpButton.Text = "Up";
			m_UpButton.Location = new Point(376, 8);
			m_UpButton.Size = new Size(75, 23);
			m_UpButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			m_UpButton.Click += new EventHandler(UpButton_Click);

			m_DownButton.Name = "DownButton";
			m_DownButton.Text = "Down";
			m_DownButton.Location = new Point(376, 37);
			m_DownButton.Size = new Size(75, 23);
			m_DownButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			m_DownButton.Click += new EventHandler(DownButton_Click);

			m_OKButton.Name = "OKButton";
			m_OKButton.Text = "OK";
			m_OKButton.Location = new Point(376, 320);
			m_OKButton.Size = new Size(75, 23);
			m_OKButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			m_OKButton.DialogResult = DialogResult.OK;

			m_CancelButton.Name = "CancelButton";
			m_CancelButton.Text = "Cancel";
			m_CancelButton.Location = new Point(376, 349);
			m_CancelButton.Size = new Size(75, 23);
			m_CancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			m_CancelButton.DialogResult = DialogResult.Cancel;

			AcceptButton = m_OKButton;
			CancelButton = m_CancelButton;
			ClientSize = new Size(460, 380);
			Controls.AddRange(new Control[] { m_CommandsList, m_UpButton, m_DownButton, m_OKButton, m_CancelButton });
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Name = "ToolbarEditorDlg";
			Text = "Toolbar Editor";
			ResumeLayout(false);
		}

		/// <summary>
		/// The names of the checked commands and separators, in list order.
		/// </summary>
		public ArrayList ShownNames
		{
			get
			{
				ArrayList al = new ArrayList();
				for (int i = 0; i < m_alNames.Count; i++)
				{
					if (m_CommandsList.GetItemChecked(i))
					{
						al.Add(m_alNames[i]);
					}
				}
				return al;
			}
		}

		/// <summary>
		/// Moves the command at nIndex by nBy places (negative: up).
		/// </summary>
		public void MoveItem(int nIndex, int nBy)
		{
			int nTo = nIndex + nBy;
			if (nIndex < 0 || nIndex >= m_alNames.Count || nTo < 0 || nTo >= m_alNames.Count)
			{
				return;
			}
			object name = m_alNames[nIndex];
			object text = m_CommandsList.Items[nIndex];
			bool bChecked = m_CommandsList.GetItemChecked(nIndex);
			m_alNames.RemoveAt(nIndex);
			m_CommandsList.Items.RemoveAt(nIndex);
			m_alNames.Insert(nTo, name);
			m_CommandsList.Items.Insert(nTo, text);
			m_CommandsList.SetItemChecked(nTo, bChecked);
			m_CommandsList.SelectedIndex = nTo;
		}

		private void UpButton_Click(object sender, EventArgs e)
		{
			MoveItem(m_CommandsList.SelectedIndex, -1);
		}

		private void DownButton_Click(object sender, EventArgs e)
		{
			MoveItem(m_CommandsList.SelectedIndex, 1);
		}
	}
}
