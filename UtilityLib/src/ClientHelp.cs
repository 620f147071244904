using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace UtilityLib
{
	/// <summary>
	/// Opens the program's help, and web pages, through the system's opener.
	/// </summary>
	public class ClientHelp
	{
		private static string m_sBrowserCommand = null;

		/// <summary>
		/// The program that opens web addresses (the BrowserCommand option); when empty the
		/// system opens them as it opens any document.
		/// </summary>
		public static string BrowserCommand
		{
			get { return m_sBrowserCommand; }
			set { m_sBrowserCommand = value; }
		}

		/// <summary>
		/// Shows the help topic of a dialog: the ContextHelp page of the web links file, whose
		/// {0} is the topic (the dialog's Tag).
		/// </summary>
		public static void ShowContextHelp(Control parent, string sTopic)
		{
			string sURL = Utility.GetWebLinksURL("HelpLinks", "ContextHelp");
			OpenURL(parent, (sURL == null) ? null : String.Format(sURL, sTopic));
		}

		/// <summary>
		/// Hands the address to the opener; false, after telling the user, when there is no
		/// address or it could not be opened.
		/// </summary>
		public static bool OpenURL(IWin32Window owner, string sURL)
		{
			if (String.IsNullOrEmpty(sURL))
			{
				MessageBox.Show(owner, "No address is set for this item in the web links file.", Application.ProductName);
				return false;
			}
			try
			{
				if (String.IsNullOrEmpty(m_sBrowserCommand))
				{
					Process.Start(sURL);
				}
				else
				{
					Process.Start(m_sBrowserCommand, "\"" + sURL.Replace("\"", "%22") + "\"");
				}
				return true;
			}
			catch (Exception x)
			{
				if (!(x is Win32Exception || x is InvalidOperationException || x is FileNotFoundException))
				{
					throw;
				}
				MessageBox.Show(owner, "Could not open " + sURL + ": " + x.Message, Application.ProductName);
				return false;
			}
		}
	}
}
