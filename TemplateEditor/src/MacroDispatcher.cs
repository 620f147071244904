using System;
using System.Text;
using System.Windows.Forms;
using MacroEventLib;

namespace TemplateEditor
{
	/// <summary>
	/// Records the keys typed in the editor while a macro is being recorded.
	/// </summary>
	public class MacroDispatcher
	{
		/// <summary>
		/// The macro command of the text typed in a record: TypeText "text", line, column, caret
		/// (where the typing began: the variable field line, its RecordEditor.MarcColumn and
		/// the caret's position in the box; line -1 when it was not a variable field line).
		/// </summary>
		public const string TYPE_TEXT_COMMAND = "TypeText";

		private RecordEditor m_Editor = null;
		private MacroEventReceiver m_MacroEvent = null;
		private StringBuilder m_sbKeys = new StringBuilder();
		/// <summary>
		/// The box the recorded keys are typed in, and where in the editor the typing began.
		/// </summary>
		private Control m_Box = null;
		private int m_nLine = -1;
		private int m_nColumn = -1;
		private int m_nCaret = 0;

		/// <summary>
		/// Watches the keys typed in the editor (the editor sees them before its fields do).
		/// </summary>
		public MacroDispatcher(RecordEditor editor)
		{
			m_Editor = editor;
			m_Editor.KeyPreview = true;
			m_Editor.KeyPress += new KeyPressEventHandler(Editor_KeyPress);
		}

		/// <summary>
		/// Receives the recorded text (the main window's macro recorder).
		/// </summary>
		public MacroEventReceiver MacroEvent
		{
			get { return m_MacroEvent; }
			set { m_MacroEvent = value; }
		}

		/// <summary>
		/// Keeps a character typed while recording runs and is not paused; a backspace takes
		/// back the character typed before it.
		/// </summary>
		public void RecordKey(char c)
		{
			if (!m_Editor.MacroRecording || m_Editor.MacroRecorderPause)
			{
				return;
			}
			// Keys typed in another box are another step.
			MarcTextBox box = m_Editor.GetActiveControl();
			if (box != m_Box)
			{
				SendRecordedKeys();
				m_Box = box;
				m_nLine = (box == null) ? -1 : m_Editor.GetFocusIndex();
				m_nColumn = -1;
				for (int i = 0; m_nLine >= 0 && i <= (int)RecordEditor.MarcColumn.eFieldContent; i++)
				{
					if (m_Editor.GetVarControl((RecordEditor.MarcColumn)i, m_nLine) == box)
					{
						m_nColumn = i;
					}
				}
				m_nCaret = (box == null) ? 0 : box.SelectionStart;
			}
			if (c == '\b')
			{
				if (m_sbKeys.Length > 0)
				{
					m_sbKeys.Length--;
				}
			}
			else if (!Char.IsControl(c))
			{
				m_sbKeys.Append(c);
			}
		}

		/// <summary>
		/// Hands the recorded keys to the macro recorder; called when recording stops.
		/// </summary>
		public void SendRecordedKeys()
		{
			if (m_sbKeys.Length == 0)
			{
				return;
			}
			MacroCookie cookie = new MacroCookie(TYPE_TEXT_COMMAND, null);
			cookie.AddParameter(m_sbKeys.ToString(), MacroCookie.Type.STRING);
			cookie.AddParameter(m_nLine.ToString(), MacroCookie.Type._int);
			cookie.AddParameter(m_nColumn.ToString(), MacroCookie.Type._int);
			cookie.AddParameter(m_nCaret.ToString(), MacroCookie.Type._int);
			m_sbKeys.Length = 0;
			m_Box = null;
			if (m_MacroEvent != null)
			{
				m_MacroEvent(m_Editor, new MacroEventArgs(cookie));
			}
		}

		private void Editor_KeyPress(object sender, KeyPressEventArgs e)
		{
			RecordKey(e.KeyChar);
		}
	}
}
