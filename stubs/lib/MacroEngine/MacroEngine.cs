// Stand-in for the outside macro language engine (the runtime that records, compiles and runs the
// user's macros), which the main window keeps in AppDesktop.m_Oml. Only the members the program
// calls are declared.
using System;

namespace MacroEngineLib
{
	/// <summary>
	/// The macro language engine.
	/// </summary>
	public class MacroEngine
	{
		/// <summary>
		/// The recording state, compared with (int)MacroEventLib.MacroRecordStates values.
		/// </summary>
		public int Recording
		{
			get { throw new NotImplementedException(); }
		}
	}
}
