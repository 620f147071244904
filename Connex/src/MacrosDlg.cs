/*
 * Lists the macro books from the engine, shows the macros of the chosen book and the steps of the
 * chosen macro, and hands a book-and-macro name and an action back to the caller. Selecting a book
 * refills the macro list and picks its first macro. That in turn fills the name box and the steps,
 * so the constructor's first book selection starts the whole chain. The caller reads MacroName and
 * Action after an OK result, while Delete acts on the engine at once and then reloads the list.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using MacroEngineLib;

namespace Connex
{
	/// <summary>
	/// Tools > Macros > Manage: the macro books and their macros. Run and Record close the
	/// dialog with OK and the macro chosen (MacroName, "book!macro"); Delete deletes the
	/// selected macro at once.
	/// </summary>
	internal class MacrosDlg : Form
	{
		/// <summary>
		/// What the user chose to do with the macro.
		/// </summary>
		public enum MacroAction
		{
			Run,
			Record
		}

		private MacroEngine m_Engine = null;
		private MacroAction m_eAction = MacroAction.Run;
		private ComboBox m_BookCombo = null;
		private ListBox m_MacroList = null;
		private TextBox m_NameText = null;
		private TextBox m_StepsText = null;
		private Button m_RunButton = null;
		private Button m_RecordButton = null;
		private Button m_DeleteButton = null;
		private Button m_CloseButton = null;

		public MacrosDlg(MacroEngine engine)
		{
			m_Engine = engine;
			InitializeComponent();
			m_BookCombo.Items.AddRange(m_Engine.GetMacroBooks());
			if (m_BookCombo.Items.Count > 0)
			{
				m_BookCombo.SelectedIndex = 0;
			}
		}

		private void InitializeComponent()
		{
			Label bookLabel = new Label();
			Label nameLabel = new Label();
			m_BookCombo = new ComboBox();
			m_MacroList = new ListBox();
			m_NameText = new TextBox();
			m_StepsText = new TextBox();
			m_RunButton = new Button();
			m_RecordButton = new Button();
			m_DeleteButton = new Button();
			m_CloseButton = new Button();
			SuspendLayout();

			bookLabel.Text = "Macro book:";
			bookLabel.Location = new Point(8, 11);
			bookLabel.Size = new Size(80, 20);

			m_BookCombo.Name = "BookCombo";
			m_BookCombo.Location = new Point(92, 8);
			m_BookCombo.Size = new Size(200, 21);
			m_BookCombo.DropDownStyle = ComboBoxStyle.DropDown;
			m_BookCombo.SelectedIndexChanged += new EventHandler(BookCombo_SelectedIndexChanged);

			m_MacroList.Name = "MacroList";
			m_MacroList.Location = new Point(8, 38);
			m_MacroList.Size = new Size(160, 212);
			m_MacroList.SelectedIndexChanged += new EventHandler(MacroList_SelectedIndexChanged);

			m_StepsText.Name = "StepsText";
			m_StepsText.Location = new Point(176, 38);
			m_StepsText.Size = new Size(296, 212);
			m_StepsText.Multiline = true;
			m_StepsText.ReadOnly = true;
			m_StepsText.ScrollBars = ScrollBars.Both;
			m_StepsText.WordWrap = false;

			nameLabel.Text = "Macro name:";
			nameLabel.Location = new Point(8, 263);
			nameLabel.Size = new Size(80, 20);

			m_NameText.Name = "NameText";
			m_NameText.Location = new Point(92, 260);
			m_NameText.Size = new Size(200, 20);

			m_RunButton.Name = "RunButton";
			m_RunButton.Text = "Run";
			m_RunButton.Location = new Point(8, 292);
			m_RunButton.Size = new Size(75, 23);
			m_RunButton.Click += new EventHandler(RunButton_Click);

			m_RecordButton.Name = "RecordButton";
			m_RecordButton.Text = "Record";
			m_RecordButton.Location = new Point(89, 292);
			m_RecordButton.Size = new Size(75, 23);
			m_RecordButton.Click += new EventHandler(RecordButton_Click);

			m_DeleteButton.Name = "DeleteButton";
			m_DeleteButton.Text = "Delete";
			m_DeleteButton.Location = new Point(170, 292);
			m_DeleteButton.Size = new Size(75, 23);
			m_DeleteButton.Click += new EventHandler(DeleteButton_Click);

			m_CloseButton.Name = "CloseButton";
			m_CloseButton.Text = "Close";
			m_CloseButton.Location = new Point(397, 292);
			m_CloseButton.Size = new Size(75, 23);
			m_CloseButton.DialogResult = DialogResult.Cancel;

			CancelButton = m_CloseButton;
			ClientSize = new Size(480, 323);
			Controls.AddRange(new Control[] { bookLabel, m_BookCombo, m_MacroList, m_StepsText, nameLabel, m_NameText,
				m_RunButton, m_RecordButton, m_DeleteButton, m_CloseButton });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Name = "MacrosDlg";
			Text = "Macros";
			ResumeLayout(false);
		}

		/// <summary>
		/// The macro chosen, "book!macro".
		/// </summary>
		public string MacroName
		{
			// Built from the combo's text and the name box, not from the selected items, so a
			// typed book or macro name is returned as well; both parts are trimmed.
			get { return m_BookCombo.Text.Trim() + MacroEngine.NAME_SEPARATOR + m_NameText.Text.Trim(); }
		}

		public MacroAction Action
		{
			get { return m_eAction; }
		}

		private void BookCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			m_MacroList.Items.Clear();
			m_StepsText.Text = "";
			m_MacroList.Items.AddRange(m_Engine.GetMacros(m_BookCombo.Text));
			if (m_MacroList.Items.Count > 0)
			{
				m_MacroList.SelectedIndex = 0;
			}
		}

		private void MacroList_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_MacroList.SelectedItem == null)
			{
				return;
			}
			// The name box must be set before MacroName is read on the next line, so that the
			// steps come from this macro in the current book.
			m_NameText.Text = (string)m_MacroList.SelectedItem;
			StringCollection scSteps = m_Engine.GetMacroSteps(MacroName);
			string[] asSteps = new string[(scSteps == null) ? 0 : scSteps.Count];
			if (scSteps != null)
			{
				scSteps.CopyTo(asSteps, 0);
			}
			m_StepsText.Lines = asSteps;
		}

		private void RunButton_Click(object sender, EventArgs e)
		{
			m_eAction = MacroAction.Run;
			DialogResult = DialogResult.OK;
		}

		private void RecordButton_Click(object sender, EventArgs e)
		{
			m_eAction = MacroAction.Record;
			DialogResult = DialogResult.OK;
		}

		private void DeleteButton_Click(object sender, EventArgs e)
		{
			if (m_MacroList.SelectedItem == null
				|| MessageBox.Show(this, "Delete the macro " + MacroName + "?", Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				return;
			}
			m_Engine.DeleteMacro(MacroName);
			m_NameText.Text = "";
			// Reloads the book's macros; if any remain, the first one is selected and fills the
			// name box that was just cleared.
			BookCombo_SelectedIndexChanged(sender, e);
		}
	}
}
