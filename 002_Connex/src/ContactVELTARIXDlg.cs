using System;
using System.Windows.Forms;

namespace Connex
{
	/// <summary>
	/// Collects a message to send to the support desk.
	/// </summary>
	internal class ContactVELTARIXDlg : Form
	{
		public string Message { get; set; }
		public string ContactEmail { get; set; }
		public string ContactName { get; set; }
		public string ContactPhone { get; set; }
		public bool CopyMe { get; set; }
		public bool AnyEmail { get; set; }
		public bool PhoneMe { get; set; }
		public string TypeOfMessage { get; set; }
		public string Recipient { get; set; }
	}
}
