using System;
using System.Windows.Forms;

namespace LabelEditorLib
{
	public class LabelEditView
	{
	}
}
