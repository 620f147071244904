using System;
using System.Windows.Forms;

namespace Connex
{
	/// <summary>
	/// Asks the name of a new constant data record, its My Status and whether it is the default.
	/// </summary>
	internal class ConstantDataPromptForNameDlg : Form
	{
		/// <summary>
		/// The dialog's controls are not written yet.
		/// </summary>
		public ConstantDataPromptForNameDlg(AppDesktop app, bool bSetAsDefault, string sMyStatus)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// The dialog's controls are not written yet.
		/// </summary>
		public ConstantDataPromptForNameDlg(AppDesktop app, bool bSetAsDefault, string sMyStatus, bool bAuthority)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// The constant data name entered.
		/// </summary>
		public string CDName { get; set; }
		/// <summary>
		/// The My Status entered.
		/// </summary>
		public string MyStatus { get; set; }
		/// <summary>
		/// True to make the record the default constant data.
		/// </summary>
		public bool SetAsDefault { get; set; }
	}
}
