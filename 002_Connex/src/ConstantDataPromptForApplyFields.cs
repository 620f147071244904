using System;
using System.Windows.Forms;
using UtilityLib;

namespace Connex
{
	/// <summary>
	/// Asks which fields of a default constant data record are applied.
	/// </summary>
	internal class ConstantDataPromptForApplyFields : Form
	{
		/// <summary>
		/// The dialog's controls are not written yet.
		/// </summary>
		public ConstantDataPromptForApplyFields(AppDesktop app)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// The fields to apply chosen.
		/// </summary>
		public Utility.ApplyConstantDataFields FieldsToApply { get; set; }
	}
}
