using System;
using System.Windows.Forms;

namespace UtilityLib
{
	public static class ALAChars
	{
	}
}
