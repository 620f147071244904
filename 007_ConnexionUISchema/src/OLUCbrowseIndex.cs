using System;
using System.Windows.Forms;

namespace ConnexionUISchema
{
	public enum OLUCbrowseIndex
	{
	}
}
