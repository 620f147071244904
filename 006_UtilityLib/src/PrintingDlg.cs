using System;
using System.Windows.Forms;
using System.Xml;

namespace UtilityLib
{
	/// <summary>
	/// Prints a record's print document through a style sheet.
	/// </summary>
	public class PrintingDlg : Form
	{
		public PrintingDlg()
		{
		}

		/// <summary>
		/// Prints the document with the style sheet at sPath, asking for the printer if
		/// bPromptForPrinter is true.
		/// </summary>
		public void Print(XmlDocument doc, string sPath, bool bPromptForPrinter)
		{
			throw new NotImplementedException();
		}
	}
}
