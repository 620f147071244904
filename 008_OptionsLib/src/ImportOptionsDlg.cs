using System;
using System.Windows.Forms;

namespace OptionsLib
{
	public class ImportOptionsDlg : Form
	{
	}
}
