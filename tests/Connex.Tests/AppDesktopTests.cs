/*
 * Drives the running desktop program through its menus to check that view, window and option
 * choices take effect and, where they are saved, come back after an exit and a fresh start. Each
 * test starts the program, clicks menu items with PerformClick, reads back controls and the
 * m_Options object, and ends with Exit. Tests of saved state start a second instance after the
 * first has exited. A dialog opened by a click is answered by the handler the test has put in
 * m_DialogAction, so that handler must be set before the click.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using KeymapsLib;
using OptionsLib;
using Xunit;

namespace Connex.Tests
{
	/// <summary>
	/// Window, toolbar and options jobs of the running program.
	/// </summary>
	public class AppDesktopTests : AppTestBase
	{
		[Fact]
		public void HiddenToolbarStaysHiddenAfterExitAndRestart()
		{
			AppDesktop app = Start();
			// The Quick Tools strip starts out visible, so the one menu click is what hides it.
			Assert.True(app.QuickToolsToolStrip.Visible);
			app.ViewToolbarsQuickToolsMenu.PerformClick();
			Assert.False(app.QuickToolsToolStrip.Visible);
			Exit(app);

			AppDesktop second = Start();
			// After the restart both the strip and its menu check mark must read hidden.
			// ClientToolStrip was never touched and stays shown, so the saved choice reaches only
			// the Quick Tools strip.
			Assert.False(second.QuickToolsToolStrip.Visible);
			Assert.False(second.ViewToolbarsQuickToolsMenu.Checked);
			Assert.True(second.ClientToolStrip.Visible);
			Exit(second);
		}

		[Fact]
		public void WindowMenuTilesAndClosesChildWindows()
		{
			AppDesktop app = Start();
			// Two plain forms made MDI children are enough for the Window menu's tile and close
			// commands.
			Form first = new Form { MdiParent = app };
			Form second = new Form { MdiParent = app };
			first.Show();
			second.Show();
			app.WindowMenu.ShowDropDown();
			app.WindowTileVerticallyMenu.PerformClick();
			// DoEvents lets the tiling layout run before the positions are read. Tiled vertically,
			// the children share a Top and sit side by side with different Left values.
			Application.DoEvents();
			Assert.Equal(first.Top, second.Top);
			Assert.NotEqual(first.Left, second.Left);

			app.WindowMenu.ShowDropDown();
			app.WindowCloseAllMenu.PerformClick();
			// Closing all children finishes through the message loop, so the test pumps until none
			// is left. Only then does it check that Close All is disabled with no children.
			Pump(() => app.MdiChildren.Length == 0);
			Assert.False(app.m_menuUpdateHandlers.GetMenuEnableState("WindowCloseAllMenu"));
			Exit(app);
		}

		[Fact]
		public void OptionsSavedInTheDialogAreReadOnTheNextStart()
		{
			AppDesktop app = Start();
			m_DialogAction = dlg =>
			{
				// The grid is found by its control name, and its property is set through
				// TypeDescriptor, as an edit in the grid would set it, before OK is pressed.
				PropertyGrid grid = (PropertyGrid)dlg.Controls["OptionsGrid"];
				TypeDescriptor.GetProperties(grid.SelectedObject)["RecFontSize"].SetValue(grid.SelectedObject, 14f);
				ClickButton(dlg, "OK");
			};
			app.ToolsOptionsMenu.PerformClick();
			Assert.Equal(14f, app.m_Options.RecFontSize);
			// After OK, both the stored size and the font built from it change.
			Assert.Equal(14f, app.m_Options.RecordFont.Size);

			m_DialogAction = dlg =>
			{
				PropertyGrid grid = (PropertyGrid)dlg.Controls["OptionsGrid"];
				TypeDescriptor.GetProperties(grid.SelectedObject)["RecFontSize"].SetValue(grid.SelectedObject, 30f);
				ClickButton(dlg, "Cancel");
			};
			app.ToolsOptionsMenu.PerformClick();
			// The value set to 30 before Cancel is discarded, so the option stays at 14.
			Assert.Equal(14f, app.m_Options.RecFontSize);
			Exit(app);

			AppDesktop second = Start();
			// A fresh start reads the saved 14 back.
			Assert.Equal(14f, second.m_Options.RecFontSize);
			Exit(second);
		}

		[Fact]
		public void TheProfileQuestionAtStartIsAskedUntilItIsUnticked()
		{
			int nAsked = 0;
			// answer puts a handler in m_DialogAction. The handler counts each showing of the
			// profile dialog, sets its PromptCheck box to bPrompt and presses OK.
			Action<bool> answer = bPrompt => m_DialogAction = dlg =>
			{
				nAsked++;
				((CheckBox)dlg.Controls["PromptCheck"]).Checked = bPrompt;
				ClickButton(dlg, "OK");
			};
			AppDesktop app = Start();
			answer(true);
			app.ToolsProfilesMenu.PerformClick();
			Exit(app);
			answer(false);
			Exit(Start());
			// Traced: the Profiles menu shows the dialog once (1). The next start asks again, and
			// the answer unticks the box (2).
			Assert.Equal(2, nAsked);
			answer(true);
			Exit(Start());
			// With the box unticked, the next start does not ask. The count stays 2 even though
			// this handler would tick the box again.
			Assert.Equal(2, nAsked);
			m_DialogAction = null;
		}
	}
}
