using System;
using System.Windows.Forms;

namespace TemplateEditor
{
	/// <summary>
	/// A schema node that a record's template has and other templates lack (see SchemaNodeList).
	/// </summary>
	public class SchemaNode
	{
	}
}
