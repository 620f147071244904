using System;
using System.Windows.Forms;

namespace MacroEventLib
{
	/// <summary>
	/// Arguments of a window activation event.
	/// </summary>
	public class ActivationEventArgs : EventArgs
	{
		private bool m_bActivated;

		public ActivationEventArgs(bool bActivated, bool bListWindow)
		{
			m_bActivated = bActivated;
		}

		/// <summary>
		/// True when the window was activated, false when it was deactivated.
		/// </summary>
		public bool Activated
		{
			get { return m_bActivated; }
		}
	}
}
