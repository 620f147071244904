/*
 * Edits an ordered short index list against the full set of indexes. Both lists show display
 * names, the keys of m_htIndexDetails, and each display name maps to an IndexDetails whose
 * UserLabel is what callers store. The constructor fills both lists. The buttons add, remove,
 * reorder or reset to the default, and OK turns the short list back into UserLabels in
 * ShortIndexesList.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using UtilityLib;

namespace Connex
{
	/// <summary>
	/// Lets the user choose and order the indexes of the short index list: every index on the
	/// left, the short list on the right. OK hands back the short list's index labels in order.
	/// </summary>
	internal class IndexListsCustomizeDlg : Form
	{
		// display name -> IndexDetails of every index
		private Hashtable m_htIndexDetails;
		/// <summary>
		/// These are the labels Default restores. When it is null, Default empties the short list.
		/// </summary>
		private StringCollection m_scDefaultList;
		private ListBox m_AllList = new ListBox();
		private ListBox m_ShortList = new ListBox();

		public IndexListsCustomizeDlg(AppDesktop app, Hashtable htIndexDetails, StringCollection scShortIndexList,
			StringCollection scDefaultList, string sTitle)
		{
			m_htIndexDetails = htIndexDetails;
			m_scDefaultList = scDefaultList;
			ShortIndexesList = new StringCollection();
			InitializeComponent(sTitle);
			// The hashtable's order is arbitrary, but m_AllList is Sorted, so the names show
			// alphabetically.
			foreach (DictionaryEntry entry in htIndexDetails)
			{
				m_AllList.Items.Add(entry.Key);
			}
			FillShortList(scShortIndexList);
		}

		/// <summary>
		/// The short index list chosen: index labels as the user types them ("tiw=").
		/// </summary>
		public StringCollection ShortIndexesList { get; set; }

		/// <summary>
		/// Builds the two lists side by side with the action buttons between them. OK and Cancel
		/// carry DialogResults, so OK runs its Click handler first and then closes the dialog.
		/// </summary>
		private void InitializeComponent(string sTitle)
		{
			Text = sTitle;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(520, 300);

			m_AllList.Name = "AllIndexesList";
			m_AllList.Sorted = true;
			m_AllList.Location = new Point(8, 8);
			m_AllList.Size = new Size(200, 284);
			m_ShortList.Name = "ShortIndexesList";
			m_ShortList.Location = new Point(304, 8);
			m_ShortList.Size = new Size(200, 250);
			Controls.Add(m_AllList);
			Controls.Add(m_ShortList);

			AddButton("Add >", 216, 8, new EventHandler(AddButton_Click));
			AddButton("< Remove", 216, 40, new EventHandler(RemoveButton_Click));
			AddButton("Move Up", 216, 88, new EventHandler(UpButton_Click));
			AddButton("Move Down", 216, 120, new EventHandler(DownButton_Click));
			AddButton("Default", 216, 168, new EventHandler(DefaultButton_Click));
			Button okButton = AddButton("OK", 304, 266, new EventHandler(OKButton_Click));
			okButton.DialogResult = DialogResult.OK;
			Button cancelButton = AddButton("Cancel", 404, 266, null);
			cancelButton.DialogResult = DialogResult.Cancel;
			AcceptButton = okButton;
			CancelButton = cancelButton;
		}

		private Button AddButton(string sText, int nX, int nY, EventHandler handler)
		{
			Button button = new Button();
			button.Text = sText;
			button.Location = new Point(nX, nY);
			button.Size = new Size(80, 26);
			if (handler != null)
			{
				button.Click += handler;
			}
			Controls.Add(button);
			return button;
		}

		/// <summary>
		/// Shows the display names of the index labels in scLabels, in their order; labels of
		/// no known index are left out.
		/// </summary>
		private void FillShortList(StringCollection scLabels)
		{
			m_ShortList.Items.Clear();
			if (scLabels == null)
			{
				return;
			}
			// The short list is built in the order of scLabels. Each label is matched against
			// every index's UserLabel. A label shared by several indexes adds each of their names,
			// and a label with no match adds nothing.
			foreach (string sLabel in scLabels)
			{
				foreach (DictionaryEntry entry in m_htIndexDetails)
				{
					if (((IndexDetails)entry.Value).UserLabel == sLabel)
					{
						m_ShortList.Items.Add(entry.Key);
					}
				}
			}
		}

		private void AddButton_Click(object sender, EventArgs e)
		{
			object item = m_AllList.SelectedItem;
			// An index already in the short list is not added again. A new one is appended at the
			// end and selected.
			if (item != null && !m_ShortList.Items.Contains(item))
			{
				m_ShortList.SelectedIndex = m_ShortList.Items.Add(item);
			}
		}

		private void RemoveButton_Click(object sender, EventArgs e)
		{
			if (m_ShortList.SelectedIndex >= 0)
			{
				m_ShortList.Items.RemoveAt(m_ShortList.SelectedIndex);
			}
		}

		private void UpButton_Click(object sender, EventArgs e)
		{
			MoveSelected(-1);
		}

		private void DownButton_Click(object sender, EventArgs e)
		{
			MoveSelected(1);
		}

		private void MoveSelected(int nStep)
		{
			int nIndex = m_ShortList.SelectedIndex;
			int nNew = nIndex + nStep;
			// Nothing moves without a selection, and nothing moves past either end. For example,
			// Move Up on index 0 gives nNew = -1, which returns.
			if (nIndex < 0 || nNew < 0 || nNew >= m_ShortList.Items.Count)
			{
				return;
			}
			object item = m_ShortList.Items[nIndex];
			m_ShortList.Items.RemoveAt(nIndex);
			m_ShortList.Items.Insert(nNew, item);
			m_ShortList.SelectedIndex = nNew;
		}

		private void DefaultButton_Click(object sender, EventArgs e)
		{
			FillShortList(m_scDefaultList);
		}

		private void OKButton_Click(object sender, EventArgs e)
		{
			// Each display name is looked up in m_htIndexDetails to get its UserLabel, so the
			// order the user set is kept. If the dialog is cancelled, the property keeps the empty
			// collection set in the constructor.
			ShortIndexesList = new StringCollection();
			foreach (object item in m_ShortList.Items)
			{
				ShortIndexesList.Add(((IndexDetails)m_htIndexDetails[item]).UserLabel);
			}
		}
	}
}
