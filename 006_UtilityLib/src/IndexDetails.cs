using System;
using System.Windows.Forms;

namespace UtilityLib
{
	public class IndexDetails
	{
	}
}
