using System;
using System.Windows.Forms;

namespace Connex
{
	/// <summary>
	/// Collects an error report about a record.
	/// </summary>
	internal class ReportErrorDlg : Form
	{
		public string VELTARIXSymbol { get; set; }
		public string UserName { get; set; }
		public string UserEmail { get; set; }
		public bool CopyMe { get; set; }
		public string Message { get; set; }
	}
}
