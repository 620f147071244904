using System;
using System.Windows.Forms;

namespace TemplateEditor
{
	/// <summary>
	/// A schema node that a record's template has and other templates lack (see SchemaNodeList).
	/// </summary>
	public class SchemaNode
	{
		private string m_sOuterXml;

		public SchemaNode(string sOuterXml)
		{
			m_sOuterXml = sOuterXml;
		}

		/// <summary>
		/// The node as XML text.
		/// </summary>
		public string OuterXml
		{
			get{return m_sOuterXml;}
		}
	}
}
