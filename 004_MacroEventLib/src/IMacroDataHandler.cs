using System;
using System.Windows.Forms;

namespace MacroEventLib
{
	public interface IMacroDataHandler
	{
	}
}
