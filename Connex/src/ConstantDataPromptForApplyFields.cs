/*
 * Offers three radio buttons, one for each way of applying a default constant data record's fixed
 * field values. On OK it turns the checked button into the matching
 * Utility.ApplyConstantDataFields value in FieldsToApply. Cancel closes the dialog without
 * touching FieldsToApply, so callers should read it only after DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using UtilityLib;

namespace Connex
{
	/// <summary>
	/// Asks which fields of a default constant data record are applied: none, only those the
	/// record leaves blank, or all (replacing the record's values).
	/// </summary>
	internal class ConstantDataPromptForApplyFields : Form
	{
		private RadioButton[] m_Choices = new RadioButton[3];
		/// <summary>
		/// This array runs parallel to m_Choices and the saTexts labels: radio button i stands for
		/// m_aeRules[i]. A new choice needs a matching entry in all three and a larger m_Choices.
		/// </summary>
		private static readonly Utility.ApplyConstantDataFields[] m_aeRules = new Utility.ApplyConstantDataFields[]
		{
			Utility.ApplyConstantDataFields.eApplyNone, Utility.ApplyConstantDataFields.eApplyBlanks,
			Utility.ApplyConstantDataFields.eApplyAll
		};

		public ConstantDataPromptForApplyFields(AppDesktop app)
		{
			string[] saTexts = new string[] { "Do not apply the fixed field values", "Apply the values only to blank fields",
				"Apply the values, replacing the record's" };
			SuspendLayout();
			for (int i = 0; i < m_Choices.Length; i++)
			{
				m_Choices[i] = new RadioButton();
				m_Choices[i].Name = "Choice" + i;
				m_Choices[i].Text = saTexts[i];
				m_Choices[i].Location = new Point(8, 8 + i * 24);
				m_Choices[i].Size = new Size(304, 20);
				Controls.Add(m_Choices[i]);
			}
			// "Apply only to blank fields" starts out checked. Radio buttons in one container
			// exclude each other, so exactly one stays checked.
			m_Choices[1].Checked = true;

			Button okButton = new Button();
			okButton.Name = "OKButton";
			okButton.Text = "OK";
			okButton.Location = new Point(156, 88);
			okButton.Size = new Size(75, 23);
			okButton.Click += new EventHandler(OKButton_Click);
			Button cancelButton = new Button();
			cancelButton.Text = "Cancel";
			cancelButton.Location = new Point(237, 88);
			cancelButton.Size = new Size(75, 23);
			cancelButton.DialogResult = DialogResult.Cancel;

			AcceptButton = okButton;
			CancelButton = cancelButton;
			ClientSize = new Size(320, 120);
			Controls.AddRange(new Control[] { okButton, cancelButton });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Name = "ConstantDataPromptForApplyFields";
			Text = "Apply Constant Data";
			ResumeLayout(false);
		}

		/// <summary>
		/// The fields to apply chosen.
		/// </summary>
		public Utility.ApplyConstantDataFields FieldsToApply { get; set; }

		private void OKButton_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < m_Choices.Length; i++)
			{
				if (m_Choices[i].Checked)
				{
					// The loop keeps the last checked button's rule. Because only one can be
					// checked, that is the user's choice.
					FieldsToApply = m_aeRules[i];
				}
			}
			// OK has no DialogResult of its own, so the result is set only after FieldsToApply is
			// filled.
			DialogResult = DialogResult.OK;
		}
	}
}
