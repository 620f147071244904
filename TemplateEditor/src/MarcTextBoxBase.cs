using System;
using System.Windows.Forms;

namespace TemplateEditor
{
	/// <summary>
	/// Base of the editor's text boxes. Callers use the RichTextBox selection members
	/// (SelectionStart, SelectionLength, SelectedText) of the active box.
	/// </summary>
	public class MarcTextBoxBase : RichTextBox
	{
	}
}
