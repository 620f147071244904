using System;
using System.ComponentModel;

namespace MacroEventLib
{
	/// <summary>
	/// Arguments of the closing event of a changed record whose user chose to save it: Local for
	/// the local save file, else online. The handler sets Cancel when the record was not saved.
	/// </summary>
	public class SaveOnCloseEventArgs : CancelEventArgs
	{
		private bool m_bLocal;

		public SaveOnCloseEventArgs(bool bLocal)
		{
			m_bLocal = bLocal;
		}

		public bool Local
		{
			get { return m_bLocal; }
		}
	}
}
