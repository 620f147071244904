using System;
using System.Windows.Forms;

namespace ListLib
{
	/// <summary>
	/// A root browse list of the authority file.
	/// </summary>
	public class AuthListRootBrowse : ListBase
	{
	}
}
