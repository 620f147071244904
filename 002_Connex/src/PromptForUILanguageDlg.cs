using System;
using System.Windows.Forms;

namespace Connex
{
	/// <summary>
	/// Asks for the interface language.
	/// </summary>
	internal class PromptForUILanguageDlg : Form
	{
		/// <summary>
		/// The dialog's controls are not written yet.
		/// </summary>
		public PromptForUILanguageDlg(AppDesktop app)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// The language chosen.
		/// </summary>
		public string LanguageSelected { get; set; }
	}
}
