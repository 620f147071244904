/*
 * Builds a fixed-size modal dialog where the user types record numbers and picks whether their
 * holdings are updated or deleted. After the dialog closes, the caller reads Numbers and Action.
 * Both properties read the controls live: Numbers splits whatever text is in the box at the moment
 * it is read.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using UtilityLib;

namespace Connex
{
	/// <summary>
	/// Batch > Holdings by VELTARIX Number: the record numbers whose holdings are set or deleted,
	/// separated by blanks, commas or lines.
	/// </summary>
	internal class BatchHoldingsDlg : Form
	{
		/// <summary>
		/// These two controls are kept as fields because the properties read them after the dialog
		/// closes; the delete radio needs no field, since Action treats "update unchecked" as
		/// delete.
		/// </summary>
		private TextBox m_NumbersText = null;
		private RadioButton m_UpdateRadio = null;

		public BatchHoldingsDlg(string sTitle)
		{
			Text = sTitle;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(360, 280);

			Label label = new Label();
			label.Text = "VELTARIX numbers:";
			label.SetBounds(8, 8, 344, 16);
			m_NumbersText = new TextBox();
			m_NumbersText.Name = "NumbersText";
			m_NumbersText.Multiline = true;
			m_NumbersText.AcceptsReturn = true;
			m_NumbersText.ScrollBars = ScrollBars.Vertical;
			m_NumbersText.SetBounds(8, 28, 344, 160);
			m_UpdateRadio = new RadioButton();
			m_UpdateRadio.Name = "UpdateHoldingsRadio";
			m_UpdateRadio.Text = "Update holdings";
			// Update is the default, and because both radios sit directly on the form, checking
			// one unchecks the other, so exactly one is always set.
			m_UpdateRadio.Checked = true;
			m_UpdateRadio.SetBounds(8, 196, 200, 20);
			RadioButton deleteRadio = new RadioButton();
			deleteRadio.Name = "DeleteHoldingsRadio";
			deleteRadio.Text = "Delete holdings";
			deleteRadio.SetBounds(8, 218, 200, 20);
			Button okButton = new Button();
			okButton.Text = "OK";
			// With DialogResult set, the button closes a ShowDialog call with that result and
			// needs no click handler; no AcceptButton is assigned, and AcceptsReturn lets Enter
			// start a new line in the box.
			okButton.DialogResult = DialogResult.OK;
			okButton.SetBounds(190, 248, 75, 24);
			Button cancelButton = new Button();
			cancelButton.Text = "Cancel";
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.SetBounds(277, 248, 75, 24);
			Controls.AddRange(new Control[] { label, m_NumbersText, m_UpdateRadio, deleteRadio, okButton, cancelButton });
			CancelButton = cancelButton;
		}

		/// <summary>
		/// The numbers entered.
		/// </summary>
		public StringCollection Numbers
		{
			get
			{
				StringCollection scNumbers = new StringCollection();
				// Any run of blanks, tabs, commas, semicolons or line breaks counts as one
				// separator: "123, 456\r\n\r\n789" gives 123, 456, 789. Empty text gives an empty
				// collection, and duplicates and non-numeric tokens are kept as typed.
				scNumbers.AddRange(m_NumbersText.Text.Split(new char[] { ' ', ',', ';', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
				return scNumbers;
			}
		}

		/// <summary>
		/// Update or DeleteHoldings.
		/// </summary>
		public Utility.FinalActions Action
		{
			get { return m_UpdateRadio.Checked ? Utility.FinalActions.Update : Utility.FinalActions.DeleteHoldings; }
		}
	}
}
