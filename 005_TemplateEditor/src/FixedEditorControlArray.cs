using System;
using System.Windows.Forms;

namespace TemplateEditor
{
	/// <summary>
	/// The fixed field edits of the editor. A value can also be picked from a drop-down list
	/// shown over an edit.
	/// </summary>
	public class FixedEditorControlArray : EditorControlArray
	{
		/// <summary>
		/// Takes away the drop-down list, if one is shown.
		/// </summary>
		public void RemoveCombo()
		{
			throw new NotImplementedException();
		}
	}
}
