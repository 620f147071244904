using System;
using System.Windows.Forms;

namespace Connex
{
	/// <summary>
	/// Chooses the standard and character set of bibliographic and authority records.
	/// </summary>
	internal class OptionsOutputRecordFormat : Form
	{
		/// <summary>
		/// The dialog's controls are not written yet.
		/// </summary>
		public OptionsOutputRecordFormat(AppDesktop app, OptionsLib.Options options, bool bExport,
			string sBibStandard, string sBibFormat, string sAuthStandard, string sAuthFormat)
		{
			throw new NotImplementedException();
		}

		public string BibStandard { get; set; }
		public string BibFormat { get; set; }
		public string AuthStandard { get; set; }
		public string AuthFormat { get; set; }
	}
}
