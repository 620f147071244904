using System;
using System.Windows.Forms;

namespace TemplateEditor
{
	/// <summary>
	/// Records the keys typed in the editor while a macro is being recorded.
	/// </summary>
	public class MacroDispatcher
	{
		/// <summary>
		/// Hands the recorded keys to the macro recorder; called when recording stops.
		/// </summary>
		public void SendRecordedKeys()
		{
			throw new NotImplementedException();
		}
	}
}
