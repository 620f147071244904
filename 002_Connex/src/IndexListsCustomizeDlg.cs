using System;
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace Connex
{
	/// <summary>
	/// Lets the user choose and order the indexes of the short index list.
	/// </summary>
	internal class IndexListsCustomizeDlg : Form
	{
		/// <summary>
		/// The dialog's controls are not written yet.
		/// </summary>
		public IndexListsCustomizeDlg(AppDesktop app, Hashtable htIndexDetails, StringCollection scShortIndexList,
			StringCollection scDefaultList, string sTitle)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// The short index list chosen.
		/// </summary>
		public StringCollection ShortIndexesList { get; set; }
	}
}
