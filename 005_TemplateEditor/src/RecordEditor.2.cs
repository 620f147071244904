using System;
using System.Windows.Forms;

namespace TemplateEditor
{
	public partial class RecordEditor
	{
		public enum FixedEditorViewTypes
		{
		}

		public enum MarcColumn
		{
		}
	}
}
