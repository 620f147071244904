using System;
using System.Windows.Forms;

namespace TemplateEditor
{
	/// <summary>
	/// The modified indicator in front of a record line. Modified (from TextBoxBase) marks a
	/// changed field, Added a field added in this editing session.
	/// </summary>
	public class ModMarcBox : MarcTextBoxBase
	{
		protected bool m_bAdded = false;

		/// <summary>
		/// True when the field was added in the editor.
		/// </summary>
		public bool Added
		{
			get{return m_bAdded;}
			set{m_bAdded = value;}
		}
	}
}
