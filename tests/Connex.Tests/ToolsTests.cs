using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Connex.Tests
{
	/// <summary>
	/// Macros, user tools, Z39.50, web links and help of the running program.
	/// </summary>
	public class ToolsTests : AppTestBase
	{
		/// <summary>
		/// Points the program's opener at a script that writes the addresses it is given to a
		/// file, and returns that file.
		/// </summary>
		private string UseRecordingOpener(AppDesktop app)
		{
			string sOpened = Path.Combine(m_sDataDir, "opened.txt");
			string sScript = Path.Combine(m_sDataDir, "opener.sh");
			File.WriteAllText(sScript, "#!/bin/sh\necho \"$1\" >> '" + sOpened + "'\n");
			Process.Start("chmod", "+x '" + sScript + "'").WaitForExit();
			app.m_Options.BrowserCommand = sScript;
			UtilityLib.ClientHelp.BrowserCommand = app.m_Options.BrowserCommand;
			return sOpened;
		}

		/// <summary>
		/// The text of a message box.
		/// </summary>
		private static string MessageText(Form dlg)
		{
			return (string)dlg.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg);
		}

		private static string[] WaitForLines(string sFile, int nLines)
		{
			Pump(() => File.Exists(sFile) && File.ReadAllLines(sFile).Length >= nLines);
			return File.ReadAllLines(sFile);
		}

		[Fact]
		public void WebLinkAndHelpCommandsHandTheShippedAddressesToTheOpener()
		{
			AppDesktop app = Start();
			string sOpened = UseRecordingOpener(app);
			app.HelpUsefulWebLinksClientDocumentationMenu.PerformClick();
			app.ToolsFindInALibraryMenu.PerformClick();
			string[] asLines = WaitForLines(sOpened, 2);
			Assert.Equal("http://localhost:8642/documentation/", asLines[0]);
			// Without an active record there is no control number to fill in.
			Assert.Equal("http://localhost:8642/catalog/record/", asLines[1]);
			Exit(app);
		}

		[Fact]
		public void AnAddressTheOpenerCannotOpenIsReported()
		{
			AppDesktop app = Start();
			app.m_Options.BrowserCommand = Path.Combine(m_sDataDir, "no-such-opener");
			UtilityLib.ClientHelp.BrowserCommand = app.m_Options.BrowserCommand;
			string sMessage = null;
			m_DialogAction = dlg => { sMessage = MessageText(dlg); dlg.Close(); };
			app.HelpTutorialMenu.PerformClick();
			Assert.Contains("http://localhost:8642/help/tutorial.html", sMessage);
			Exit(app);
		}

		[Fact]
		public void UserToolRunsItsAssignedCommandAndIsKeptInTheProfile()
		{
			AppDesktop app = Start();
			Assert.False(app.m_menuUpdateHandlers.GetMenuEnableState("ToolsUserTools1Menu"));
			m_DialogAction = dlg =>
			{
				((RadioButton)dlg.Controls["MenuitemRadio"]).Checked = true;
				dlg.Controls["DefinitionCombo"].Text = "ViewStatusBar";
				ClickButton(dlg, "Assign");
				ClickButton(dlg, "OK");
			};
			app.ToolsUserToolsAssignMenu.PerformClick();
			Assert.True(app.AppStatusBar.Visible);
			app.ToolsUserTools1Menu.PerformClick();
			Assert.False(app.AppStatusBar.Visible);
			Assert.Contains("ViewStatusBar", app.ToolsUserTools1Menu.Text);
			Exit(app);

			AppDesktop second = Start();
			second.ToolsUserTools1Menu.PerformClick();
			Assert.True(second.AppStatusBar.Visible);
			Exit(second);
		}

		[Fact]
		public void BookOfAnOlderMacroFormatIsReportedAtStartAndConverted()
		{
			string sMacros = Path.Combine(m_sDataDir, "Connex", "Macros");
			Directory.CreateDirectory(sMacros);
			File.WriteAllText(Path.Combine(sMacros, "Old.mbk"), "Macro Greeting\nTypeText \"say \\\"hi\\\"\"\nEndMacro\n");
			string sMessage = null;
			m_DialogAction = dlg => { sMessage = MessageText(dlg); dlg.Close(); };
			AppDesktop app = Start();
			Assert.Contains("Old", sMessage);
			Assert.Contains("Convert", sMessage);

			m_DialogAction = dlg => { sMessage = MessageText(dlg); dlg.Close(); };
			app.ToolsMacrosConverttoVersion3MacroFormatMenu.PerformClick();
			Assert.Contains("Old", sMessage);
			Assert.Equal(new string[] { "MacroBook 3", "Macro Greeting", "TypeText \"say \\\"hi\\\"\"", "EndMacro" },
				File.ReadAllLines(Path.Combine(sMacros, "Old.mbk")));
			Exit(app);
		}
	}
}
