/*
 * Runs the program's macros, user tools, key maps, web links, help, contact support and Z39.50
 * search end to end. Dialogs are answered through the base class's m_DialogAction, which each test
 * sets before the click that opens the dialog; several helpers install such answers. Addresses the
 * program opens are caught by a shell script that replaces the browser command and appends each
 * address to a file, which WaitForLines polls. The Z39.50 tests index a sample database with
 * zebraidx and run zebrasrv on a free local port, and Dispose stops that server after the test.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CatRecordLib;
using TemplateEditor;
using UtilityLib;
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
			// Both files live in the test's data folder. The script appends its first argument as
			// a line, so each opened address becomes one line of the file.
			string sOpened = Path.Combine(m_sDataDir, "opened.txt");
			string sScript = Path.Combine(m_sDataDir, "opener.sh");
			File.WriteAllText(sScript, "#!/bin/sh\necho \"$1\" >> '" + sOpened + "'\n");
			// The program can run the script only once it is executable; WaitForExit makes sure
			// chmod has finished.
			Process.Start("chmod", "+x '" + sScript + "'").WaitForExit();
			app.m_Options.BrowserCommand = sScript;
			// ClientHelp keeps its own copy of the command, so it is set along with the option for
			// help pages to go through the script too.
			UtilityLib.ClientHelp.BrowserCommand = app.m_Options.BrowserCommand;
			return sOpened;
		}

		/// <summary>
		/// The editor line of the first field with the tag, -1 for none.
		/// </summary>
		private static int FindLine(RecordEditor editor, string sTag)
		{
			// Exact tag text, in line order; the first line with the tag wins.
			for (int i = 0; i < editor.FieldCount; i++)
				if (editor.GetVarControl(RecordEditor.MarcColumn.eFieldTag, i).Text == sTag)
					return i;
			return -1;
		}

		/// <summary>
		/// Types the text into the box as the keyboard does, a character message a key.
		/// </summary>
		private static void Type(Control box, string sText)
		{
			// WndProc is protected, so it is reached through reflection; each character is sent
			// straight to the box as a character message, the path keystrokes take, rather than by
			// setting Text.
			MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
			foreach (char c in sText)
			{
				// Reading Handle creates the window handle if it does not exist yet; the character
				// code travels in wParam.
				wndProc.Invoke(box, new object[] { Message.Create(box.Handle, 0x0102, (IntPtr)c, IntPtr.Zero) });
			}
		}

		private static string[] WaitForLines(string sFile, int nLines)
		{
			// Pump keeps processing until the file exists with at least nLines lines, since
			// openers run as separate processes and may write late.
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
			// The RDA Toolkit is offered once its address is set in the options.
			Assert.False(app.m_menuUpdateHandlers.GetMenuEnableState("ToolsRDAToolkitMenu"));
			app.m_Options.RDAToolkitURL = "https://rda.example/toolkit";
			app.ToolsMenu.ShowDropDown();
			app.ToolsRDAToolkitMenu.PerformClick();
			// Each address goes to an opener process of its own, so the lines come in any order.
			string[] asLines = WaitForLines(sOpened, 3);
			Assert.Contains("http://localhost:8642/documentation/", asLines);
			// Without an active record there is no control number to fill in.
			Assert.Contains("http://localhost:8642/catalog/record/", asLines);
			Assert.Contains("https://rda.example/toolkit", asLines);
			Exit(app);
		}

		[Fact]
		public void AnAddressTheOpenerCannotOpenIsReported()
		{
			AppDesktop app = Start();
			// The command names a file that does not exist, so starting the opener fails and the
			// program shows a message, which the answer captures and closes.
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
			// User tool 1 stays disabled until a command is assigned to it.
			Assert.False(app.m_menuUpdateHandlers.GetMenuEnableState("ToolsUserTools1Menu"));
			// The assign dialog is answered with a menu-item tool whose definition is the
			// ViewStatusBar command.
			m_DialogAction = dlg =>
			{
				((RadioButton)dlg.Controls["MenuitemRadio"]).Checked = true;
				dlg.Controls["DefinitionCombo"].Text = "ViewStatusBar";
				ClickButton(dlg, "Assign");
				ClickButton(dlg, "OK");
			};
			app.ToolsUserToolsAssignMenu.PerformClick();
			Assert.True(app.AppStatusBar.Visible);
			// Running the tool toggles the status bar, hiding it here, and the menu item's text
			// now names the command.
			app.ToolsUserTools1Menu.PerformClick();
			Assert.False(app.AppStatusBar.Visible);
			Assert.Contains("ViewStatusBar", app.ToolsUserTools1Menu.Text);
			Exit(app);

			// A second session reads the profile written on Exit; the tool still runs
			// ViewStatusBar, which the assertion expects to leave the bar visible.
			AppDesktop second = Start();
			second.ToolsUserTools1Menu.PerformClick();
			Assert.True(second.AppStatusBar.Visible);

			// The quick tools' manager lists the tools; the list's Help opens its help page.
			string sOpened = UseRecordingOpener(second);
			string sListed = null;
			m_DialogAction = assign =>
			{
				// The list opens over the assign dialog, which the shared answer would find first.
				System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
				// The tick runs on the UI thread while the modal List All dialog is open, polling
				// every 50 ms until the list is visible; it stops the timer first so it does not
				// act twice.
				timer.Tick += delegate
				{
					foreach (Form listAll in OpenForms())
						if (listAll is UserToolListAllDlg && listAll.Visible)
						{
							timer.Stop();
							// The second column of the first row describes the tool by its kind
							// and command.
							sListed = ((ListView)listAll.Controls["UserToolsListView"]).Items[0].SubItems[1].Text;
							((Button)listAll.Controls.Find("IDHELP", true)[0]).PerformClick();
							listAll.Close();
						}
				};
				timer.Start();
				// List All blocks until the timer's tick closes the list, and Cancel then closes
				// the assign dialog.
				ClickButton(assign, "List All");
				ClickButton(assign, "Cancel");
			};
			second.QTUserToolsSplitButton.PerformButtonClick();
			Assert.Equal("Menu Item ViewStatusBar", sListed);
			// Help on the list opens its page through the recording opener.
			Assert.Equal("http://localhost:8642/help/UserToolListAllDlg.html", WaitForLines(sOpened, 1)[0]);
			Exit(second);
		}

		[Fact]
		public void BookOfAnOlderMacroFormatIsReportedAtStartAndConverted()
		{
			string sMacros = Path.Combine(m_sDataDir, "Connex", "Macros");
			Directory.CreateDirectory(sMacros);
			// A book without the MacroBook 3 header is the older format; the escaped quotes in the
			// TypeText line check that conversion keeps them intact.
			File.WriteAllText(Path.Combine(sMacros, "Old.mbk"), "Macro Greeting\nTypeText \"say \\\"hi\\\"\"\nEndMacro\n");
			string sMessage = null;
			// Set before Start because the report appears during startup.
			m_DialogAction = dlg => { sMessage = MessageText(dlg); dlg.Close(); };
			AppDesktop app = Start();
			Assert.Contains("Old", sMessage);
			Assert.Contains("Convert", sMessage);

			m_DialogAction = dlg => { sMessage = MessageText(dlg); dlg.Close(); };
			app.ToolsMacrosConverttoVersion3MacroFormatMenu.PerformClick();
			Assert.Contains("Old", sMessage);
			// Conversion puts the header line first and keeps every other line unchanged.
			Assert.Equal(new string[] { "MacroBook 3", "Macro Greeting", "TypeText \"say \\\"hi\\\"\"", "EndMacro" },
				File.ReadAllLines(Path.Combine(sMacros, "Old.mbk")));
			Exit(app);
		}

		[Fact]
		public void MacroRecordedWhileCreatingARecordPlaysBackToTheSameRecord()
		{
			AppDesktop app = Start();
			m_DialogAction = dlg =>
			{
				dlg.Controls["BookCombo"].Text = "Cataloging";
				dlg.Controls["NameText"].Text = "NewBook";
				// Record in the manage dialog starts recording into Cataloging!NewBook, which
				// enables Stop Recording.
				ClickButton(dlg, "Record");
			};
			app.ToolsMacrosManageMenu.PerformClick();
			Assert.True(app.m_menuUpdateHandlers.GetMenuEnableState("ToolsMacrosStopRecordingMenu"));
			app.CatalogingCreateSingleRecordBooksMenu.PerformClick();
			RecordEditor editor = app.m_RecordManager.GetActiveRecord().editor;
			int n245 = FindLine(editor, "245");
			editor.SetActiveItem(RecordEditor.MarcColumn.eFieldContent, n245, 0, false);
			// The title is typed as character messages, as the keyboard sends them, rather than
			// set through Text.
			Type(editor.GetActiveControl(), "Cats of Rome");
			app.ToolsMacrosStopRecordingMenu.PerformClick();
			string s245 = editor.GetVarControl(RecordEditor.MarcColumn.eFieldContent, n245).Text;
			// StartsWith, because the title is typed at position 0 and the line may already hold
			// text after it.
			Assert.StartsWith("Cats of Rome", s245);

			// Another workform replaces the record; the macro makes it again, with the title typed.
			app.CatalogingCreateSingleRecordMapsMenu.PerformClick();
			m_DialogAction = dlg =>
			{
				dlg.Controls["BookCombo"].Text = "Cataloging";
				dlg.Controls["NameText"].Text = "NewBook";
				ClickButton(dlg, "Run");
			};
			// Run replays the macro: it creates a Books workform again and types the title, so the
			// Maps record is replaced.
			app.ToolsMacrosManageMenu.PerformClick();
			CatRecord rec = app.m_RecordManager.GetActiveRecord();
			Assert.Equal(Utility.RecordMediaType.Book, rec.GetRecordType());
			Assert.Equal(s245, rec.editor.GetVarControl(RecordEditor.MarcColumn.eFieldContent, FindLine(rec.editor, "245")).Text);

			// As the favourite macro it runs when the program starts.
			app.m_Options.FavoriteMacro = "Cataloging!NewBook";
			// Exit writes the options, so the next Start finds the favourite macro and runs it
			// before the assertions.
			Exit(app);
			app = Start();
			rec = app.m_RecordManager.GetActiveRecord();
			Assert.Equal(s245, rec.editor.GetVarControl(RecordEditor.MarcColumn.eFieldContent, FindLine(rec.editor, "245")).Text);
			Exit(app);
		}

		[Fact]
		public void KeyAssignedToAMacroRunsItWithAndWithoutARecordOpen()
		{
			string sMacros = Path.Combine(m_sDataDir, "Connex", "Macros");
			Directory.CreateDirectory(sMacros);
			// A MacroBook 3 book needs no conversion; macro Title types Cats, and the numbers
			// after the text are passed to TypeText as given.
			File.WriteAllText(Path.Combine(sMacros, "Keys.mbk"), "MacroBook 3\nMacro Title\nTypeText \"Cats\", -1, -1, 0\nEndMacro\n");
			AppDesktop app = Start();
			m_DialogAction = dlg =>
			{
				((KeymapsLib.KeymapsDlg)dlg).AssignKey(Keys.F6, KeymapsLib.Keymaps.Type.Macro, "Keys!Title");
				ClickButton(dlg, "OK");
			};
			app.ToolsKeymapsMenu.PerformClick();
			MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
			// Sends a key-down message for F6 to the given control through the same protected
			// WndProc.
			Action<Control> pressF6 = c => wndProc.Invoke(c, new object[] { Message.Create(c.Handle, 0x0100, (IntPtr)Keys.F6, IntPtr.Zero) });

			// No record open: the macro runs and finds no record to type into.
			string sMessage = null;
			m_DialogAction = dlg => { sMessage = MessageText(dlg); dlg.Close(); };
			// Sent to the main form with no record open, the macro runs and its TypeText reports
			// that no record is open.
			pressF6(app);
			Assert.Contains("No record is open", sMessage);

			app.CatalogingCreateSingleRecordBooksMenu.PerformClick();
			RecordEditor editor = app.m_RecordManager.GetActiveRecord().editor;
			int n245 = FindLine(editor, "245");
			editor.SetActiveItem(RecordEditor.MarcColumn.eFieldContent, n245, 0, false);
			// With the 245 content box active, F6 types Cats at its start.
			pressF6(editor.GetActiveControl());
			Assert.StartsWith("Cats", editor.GetVarControl(RecordEditor.MarcColumn.eFieldContent, n245).Text);
			Exit(app);
		}

		/// <summary>
		/// Answers the logon dialog with the seed's first user, and every message box with OK,
		/// keeping its text.
		/// </summary>
		private void AnswerLogonAndMessages(System.Collections.Generic.List<string> asShown)
		{
			// Each answer installs this handler again after clicking OK, so a chain of logon,
			// welcome and message dialogs is answered in turn. The welcome dialog is closed
			// without its text being kept; the text of every other dialog except logon is added to
			// asShown.
			m_DialogAction = dlg =>
			{
				if (dlg is OnlineLogonDlg)
				{
					dlg.Controls["AuthorizationTextBox"].Text = "100-200-300";
					dlg.Controls["PasswordTextBox"].Text = "cat1";
				}
				else if (!(dlg is WelcomeMessageDlg))
				{
					asShown.Add(MessageText(dlg));
				}
				ClickButton(dlg, "OK");
				AnswerLogonAndMessages(asShown);
			};
		}

		[Fact]
		public void MacroOfASearchAndAHitPlaysBackThroughTheHostSessionAndTheList()
		{
			// StartOnHost runs against the host, so logon and searching go through the host
			// session.
			AppDesktop app = StartOnHost();
			AnswerLogonAndMessages(new System.Collections.Generic.List<string>());
			app.FileLogonMenu.PerformClick();
			Assert.True(app.LoggedOn);
			// Recording starts in the Session book before the search, so both the search and the
			// opened hit are recorded.
			m_DialogAction = dlg =>
			{
				dlg.Controls["BookCombo"].Text = "Session";
				dlg.Controls["NameText"].Text = "Twain";
				ClickButton(dlg, "Record");
			};
			app.ToolsMacrosManageMenu.PerformClick();
			app.tsWCSearchQueryBox.Text = "au:twain";
			app.tsWCSearchSplitButton.PerformButtonClick();
			// GetItem(2) opens a hit from the list and reports success; its control number is kept
			// to compare against the playback.
			Assert.True(app.m_ListManager.GetItem(2));
			string sControlNumber = app.m_RecordManager.GetActiveRecord().GetControlNumber();
			app.ToolsMacrosStopRecordingMenu.PerformClick();
			app.WindowMenu.ShowDropDown();
			// Closing every window before playback leaves nothing for the macro to reuse; Pump
			// waits until no MDI child remains.
			app.WindowCloseAllMenu.PerformClick();
			Pump(() => app.MdiChildren.Length == 0);

			m_DialogAction = dlg =>
			{
				dlg.Controls["BookCombo"].Text = "Session";
				dlg.Controls["NameText"].Text = "Twain";
				ClickButton(dlg, "Run");
			};
			app.ToolsMacrosManageMenu.PerformClick();
			// Playback must search again with the same query and open the same hit.
			Assert.Equal("au:twain", app.m_ListManager.GetHitList(DataLib.HitList.ListType.ONLINEMINIREC).OriginalQuery);
			Assert.Equal(sControlNumber, app.m_RecordManager.GetActiveRecord().GetControlNumber());
			Exit(app);
		}

		[Fact]
		public void ContactSupportSendsTheMessageToTheHost()
		{
			AppDesktop app = StartOnHost();
			System.Collections.Generic.List<string> asShown = new System.Collections.Generic.List<string>();
			AnswerLogonAndMessages(asShown);
			app.FileLogonMenu.PerformClick();
			// Contact support is enabled only once the session is logged on.
			Assert.True(app.m_menuUpdateHandlers.GetMenuEnableState("HelpContactSupportMenu"));

			// Without an e-mail address the host can't answer by e-mail.
			m_DialogAction = dlg =>
			{
				dlg.Controls["MessageText"].Text = "Please add our branch library.";
				ClickButton(dlg, "Send");
				// After Send the logon-and-messages handler is back in place, so the message that
				// follows is recorded in asShown.
				AnswerLogonAndMessages(asShown);
			};
			app.HelpContactSupportMenu.PerformClick();
			Assert.Contains("e-mail address", asShown[asShown.Count - 1]);

			m_DialogAction = dlg =>
			{
				dlg.Controls["MessageText"].Text = "Please add our branch library.";
				dlg.Controls["EmailText"].Text = "lee@abc.example";
				ClickButton(dlg, "Send");
				AnswerLogonAndMessages(asShown);
			};
			app.HelpContactSupportMenu.PerformClick();
			// With an address the host accepts the message, and the program shows its
			// ContactSupportSent text from the resources.
			Assert.Equal(AppDesktop.m_MessageResourceMgr.GetString("ContactSupportSent", AppDesktop.m_ci), asShown[asShown.Count - 1]);
			Exit(app);
		}

		/// <summary>
		/// Answers the Z39.50 search dialog with the index (its text) and term.
		/// </summary>
		private void AnswerZ3950Search(string sIndex, string sTerm)
		{
			m_DialogAction = dlg =>
			{
				((ComboBox)dlg.Controls["IndexCombo"]).SelectedItem = sIndex;
				dlg.Controls["TermText"].Text = sTerm;
				ClickButton(dlg, "OK");
			};
		}

		/// <summary>
		/// The Z39.50 target the test started (StartZebra), stopped with the test.
		/// </summary>
		private Process m_Zebra = null;

		public override void Dispose()
		{
			// Kills the Zebra server only if this test started one, and waits for it to end before
			// the base cleanup.
			if (m_Zebra != null)
			{
				m_Zebra.Kill();
				m_Zebra.WaitForExit();
			}
			base.Dispose();
		}

		private static int FreePort()
		{
			// Port 0 lets the system choose a free loopback port; the listener is stopped at once
			// so the port can be handed to the server, or left unused.
			System.Net.Sockets.TcpListener listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
			listener.Start();
			int nPort = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return nPort;
		}

		/// <summary>
		/// Indexes stubs/Z3950Server (zebra.cfg, Sample.mrc) into the test's data folder and starts
		/// Zebra on a free port as the README does; returns the port.
		/// </summary>
		private int StartZebra()
		{
			// The stub folder is found five levels above the test assembly's folder, so the build
			// output layout decides this path.
			string sServer = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(ToolsTests).Assembly.Location), "../../../../../stubs/Z3950Server/"));
			string sFolder = Path.Combine(m_sDataDir, "zebra");
			Directory.CreateDirectory(sFolder);
			string sConfig = "-c \"" + sServer + "zebra.cfg\" ";
			int nPort = FreePort();
			// zebraidx first initializes the index in the folder, then updates database Sample
			// from Sample.mrc; each run must exit with 0, and its error output becomes the failure
			// message.
			foreach (string sArgs in new string[] { "init", "-d Sample update \"" + sServer + "Sample.mrc\"" })
			{
				Process p = Process.Start(new ProcessStartInfo("zebraidx", sConfig + sArgs) { WorkingDirectory = sFolder, UseShellExecute = false, RedirectStandardError = true });
				// Standard error is read to the end before WaitForExit, so a full pipe cannot
				// stall the indexer.
				string sLog = p.StandardError.ReadToEnd();
				p.WaitForExit();
				Assert.True(p.ExitCode == 0, sLog);
			}
			// zebrasrv runs in the same folder with the same config, logs to zebrasrv.log and
			// listens on the chosen port.
			m_Zebra = Process.Start(new ProcessStartInfo("zebrasrv", "-S -l zebrasrv.log " + sConfig + "tcp:localhost:" + nPort) { WorkingDirectory = sFolder, UseShellExecute = false });
			// Pump waits until a TCP connection succeeds, so no search is sent before the server
			// listens.
			Pump(() =>
			{
				try { new System.Net.Sockets.TcpClient("localhost", nPort).Close(); return true; }
				catch (System.Net.Sockets.SocketException) { return false; }
			});
			return nPort;
		}

		[Fact]
		public void Z3950SearchFindsRecordsOfTheTargetAndOpensThem()
		{
			AppDesktop app = Start();
			app.m_Options.Z3950Port = StartZebra();
			// Search stays disabled until a connection is made.
			Assert.False(app.m_menuUpdateHandlers.GetMenuEnableState("ToolsZ3950SearchMenu"));
			app.ToolsZ3950ConnectMenu.PerformClick();
			Assert.True(app.m_menuUpdateHandlers.GetMenuEnableState("ToolsZ3950SearchMenu"));

			// A title word in any case; three hits open in a list.
			AnswerZ3950Search("Title", "ADVENTURES");
			app.ToolsZ3950SearchMenu.PerformClick();
			ListLib.ListBase list = app.m_ListManager.GetActiveList();
			Assert.Equal((int)DataLib.HitList.ListType.Z3950, list.ListType);
			// Case does not matter: ADVENTURES finds three records.
			Assert.Equal(3, list.RowCount);
			string sDescription = AppDesktop.m_MessageResourceMgr.GetString("ListHeadingDescription", AppDesktop.m_ci);
			Assert.Equal("Carroll, Lewis. Alice's adventures in wonderland. Macmillan. 1865.", list.GetCellText(sDescription, 0));
			// GetItem(2) opens a row of the list as the active record.
			Assert.True(app.m_ListManager.GetItem(2));
			CatRecord rec = app.m_RecordManager.GetActiveRecord();
			Assert.Equal("Adventures of Huckleberry Finn /", ((VarField)((MarcRecord)rec).GetFirstField("245")).GetSubfield('a').Data);

			// Every word of the term, in any order; a single hit opens as its record.
			AnswerZ3950Search("Title", "holmes adventures");
			// A single hit skips the list and opens directly as the active record.
			app.ToolsZ3950SearchMenu.PerformClick();
			rec = app.m_RecordManager.GetActiveRecord();
			Assert.Equal("Doyle, Arthur Conan,", ((VarField)((MarcRecord)rec).GetFirstField("100")).GetSubfield('a').Data);

			// A subject word is not searched as a title; a database the target lacks is reported
			// by the search.
			string sMessage = null;
			// answerMessage answers the search dialog with whatever answerSearch holds, then sets
			// m_DialogAction to capture the message box that follows. answerSearch must be taken
			// from m_DialogAction right after AnswerZ3950Search, before answerMessage replaces it.
			Action<Form> answerSearch = null;
			Action<Form> answerMessage = dlg =>
			{
				answerSearch(dlg);
				m_DialogAction = box => { sMessage = MessageText(box); box.Close(); };
			};
			AnswerZ3950Search("Title", "whaling");
			answerSearch = m_DialogAction;
			m_DialogAction = answerMessage;
			app.ToolsZ3950SearchMenu.PerformClick();
			// whaling searched as a title finds nothing, which is reported with the NOHITS
			// message.
			Assert.Equal(AppDesktop.m_MessageResourceMgr.GetString("NOHITS", AppDesktop.m_ci), sMessage);

			app.ToolsZ3950DisconnectMenu.PerformClick();
			Assert.True(app.m_menuUpdateHandlers.GetMenuEnableState("ToolsZ3950ConnectMenu"));
			// Connecting to a database the target lacks raises no complaint; the failure is
			// reported at search time, and this second use of answerMessage repeats the whaling
			// search answer.
			app.m_Options.Z3950Database = "Nowhere";
			app.ToolsZ3950ConnectMenu.PerformClick();
			m_DialogAction = answerMessage;
			app.ToolsZ3950SearchMenu.PerformClick();
			Assert.Contains("/Nowhere failed: ", sMessage);
			Exit(app);
		}

		[Fact]
		public void Z3950TargetNotRunningIsReported()
		{
			AppDesktop app = Start();
			// Nothing listens on a free port, so connecting fails, is reported with the address
			// and database, and leaves search disabled.
			int nPort = FreePort();
			app.m_Options.Z3950Port = nPort;
			string sMessage = null;
			m_DialogAction = dlg => { sMessage = MessageText(dlg); dlg.Close(); };
			app.ToolsZ3950ConnectMenu.PerformClick();
			Assert.Contains("localhost:" + nPort + "/Sample could not be reached", sMessage);
			Assert.False(app.m_menuUpdateHandlers.GetMenuEnableState("ToolsZ3950SearchMenu"));
			Exit(app);
		}

		[Fact]
		public void MacroOfALocalSearchPlaysBackItsIndexesAndOperators()
		{
			AppDesktop app = Start();
			// Two Books records are saved to the local file: both titles contain rivers, and only
			// one contains south.
			foreach (string sTitle in new string[] { "Local rivers of the north", "Rivers of the south" })
			{
				app.CatalogingCreateSingleRecordBooksMenu.PerformClick();
				RecordEditor editor = app.m_RecordManager.GetActiveRecord().editor;
				editor.GetVarControl(RecordEditor.MarcColumn.eFieldContent, FindLine(editor, "245")).Text = sTitle;
				app.ActionSaveRecordToLocalFileMenu.PerformClick();
			}
			m_DialogAction = dlg =>
			{
				dlg.Controls["BookCombo"].Text = "Local";
				dlg.Controls["NameText"].Text = "North";
				ClickButton(dlg, "Record");
			};
			app.ToolsMacrosManageMenu.PerformClick();
			// The local search dialog is answered with Title rivers NOT Title south, so only the
			// north record matches.
			m_DialogAction = dlg =>
			{
				((ComboBox)dlg.Controls["IndexCombo0"]).SelectedItem = "Title";
				dlg.Controls["TermText0"].Text = "rivers";
				((ComboBox)dlg.Controls["OperatorCombo0"]).SelectedItem = "NOT";
				((ComboBox)dlg.Controls["IndexCombo1"]).SelectedItem = "Title";
				dlg.Controls["TermText1"].Text = "south";
				((Button)dlg.Controls["OKButton"]).PerformClick();
			};
			// The search runs while recording, so the macro captures its indexes, terms and
			// operator.
			app.CatalogingSearchLocalSaveFileMenu.PerformClick();
			app.ToolsMacrosStopRecordingMenu.PerformClick();
			app.WindowMenu.ShowDropDown();
			app.WindowCloseAllMenu.PerformClick();
			Pump(() => app.MdiChildren.Length == 0);

			m_DialogAction = dlg =>
			{
				dlg.Controls["BookCombo"].Text = "Local";
				dlg.Controls["NameText"].Text = "North";
				ClickButton(dlg, "Run");
			};
			// Replaying with no windows open runs the same search, and the active record
			// afterwards must be the north one.
			app.ToolsMacrosManageMenu.PerformClick();
			MarcRecord rec = (MarcRecord)app.m_RecordManager.GetActiveRecord();
			Assert.Equal("Local rivers of the north", ((VarField)rec.GetFirstField("245")).GetSubfield('a').Data);
			Exit(app);
		}
	}
}
