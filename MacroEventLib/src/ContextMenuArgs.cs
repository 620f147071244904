using System;
using System.Windows.Forms;

namespace MacroEventLib
{
	/// <summary>
	/// Arguments of a record editor context-menu command.
	/// </summary>
	public class ContextMenuArgs : EventArgs
	{
		public enum ContextMenuEventType
		{
			InsertFromCited,
			MARCFieldHelp,
			RDA,
			ControlHeadingSingle,
			UncontrolSingle,
			GuidedEntryTag006,
			GuidedEntryTag007,
			GuidedEntryTag008,
			InitializeRecordMenu
		}

		private ContextMenuEventType m_eEventType;

		/// <summary>
		/// The command chosen in the context menu.
		/// </summary>
		public ContextMenuEventType EventType
		{
			get { return m_eEventType; }
			set { m_eEventType = value; }
		}
	}
}
