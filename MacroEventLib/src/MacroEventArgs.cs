using System;
using System.Windows.Forms;

namespace MacroEventLib
{
	/// <summary>
	/// Arguments of a macro recording event: the recorded step.
	/// </summary>
	public class MacroEventArgs : EventArgs
	{
		private MacroCookie m_Cookie;

		public MacroEventArgs(MacroCookie cookie)
		{
			m_Cookie = cookie;
		}

		/// <summary>
		/// The recorded step.
		/// </summary>
		public MacroCookie Cookie
		{
			get { return m_Cookie; }
		}
	}
}
