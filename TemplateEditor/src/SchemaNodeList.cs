using System;
using System.Collections;
using System.Windows.Forms;

namespace TemplateEditor
{
	/// <summary>
	/// The schema nodes a record keeps from its template, so they can be written back when the
	/// schema record is built.
	/// </summary>
	public class SchemaNodeList : CollectionBase
	{
		public void Add(SchemaNode node)
		{
			List.Add(node);
		}
	}
}
