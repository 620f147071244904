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
		private ComboBox m_Combo = null;

		/// <summary>
		/// Takes away the drop-down list, if one is shown.
		/// </summary>
		public void RemoveCombo()
		{
			if(m_Combo != null)
			{
				if(m_Combo.Parent != null)
					m_Combo.Parent.Controls.Remove(m_Combo);
				m_Combo.Dispose();
				m_Combo = null;
			}
		}

		/// <summary>
		/// The drop-down list shown over an edit, null when none is shown.
		/// </summary>
		public ComboBox Combo
		{
			get{return m_Combo;}
			set{m_Combo = value;}
		}
	}
}
