using System;
using System.Windows.Forms;

namespace Connex
{
	/// <summary>
	/// Manages the local save files and their defaults.
	/// </summary>
	internal class LocalFileManagerDlg : Form
	{
		/// <summary>
		/// The dialog's controls are not written yet.
		/// </summary>
		public LocalFileManagerDlg(AppDesktop app)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Path of the default bibliographic local file.
		/// </summary>
		public string DefaultBibFile { get; set; }
		/// <summary>
		/// Path of the default authority local file.
		/// </summary>
		public string DefaultAuthFile { get; set; }
	}
}
