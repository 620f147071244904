using System;
using System.Windows.Forms;

namespace Connex
{
	internal partial class AppDesktop
	{
		private void LoadQTTextStringsSplitButton()
		{
			throw new NotImplementedException();
		}

		private void QTTextStringsManageClick(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ViewAssignedKeysMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ToolsTextStringsMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ToolsKeymapsMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ToolsOptionsMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ToolsProfilesMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ToolsToolbarEditorMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}
	}
}
