using System;
using System.Windows.Forms;

namespace TemplateEditor
{
	public class ModMarcBox : MarcTextBoxBase
	{
	}
}
