using System;
using System.Windows.Forms;

namespace MacroEventLib
{
	/// <summary>
	/// Arguments of a record type change made in the record editor.
	/// </summary>
	public class RecordTypeChangeEventArgs : EventArgs
	{
		private UtilityLib.Utility.RecordMediaType m_eNewType;

		public RecordTypeChangeEventArgs(UtilityLib.Utility.RecordMediaType eNewType)
		{
			m_eNewType = eNewType;
		}

		/// <summary>
		/// The record's new type.
		/// </summary>
		public UtilityLib.Utility.RecordMediaType NewType
		{
			get { return m_eNewType; }
		}
	}
}
