using System;
using System.Collections;
using System.Collections.Specialized;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CatRecordLib;
using DataLib;
using KeymapsLib;
using MacroEngineLib;
using MacroEventLib;
using UtilityLib;
using Z3950SearchLib;

namespace Connex
{
	/// <summary>
	/// The Tools and Help commands of the main window: macros, user tools, web links and help.
	/// </summary>
	internal partial class AppDesktop
	{
		#region Macros
		/// <summary>
		/// A step the program raised goes into the macro being recorded.
		/// </summary>
		private void OnMacroEvent(object sender, MacroEventArgs e)
		{
			if (m_Oml == null)
			{
				return;
			}
			// Text typed in the records before this step comes first.
			if (!(sender is TemplateEditor.RecordEditor) && m_RecordManager != null)
			{
				m_RecordManager.SendRecordedEditorKeys();
			}
			m_Oml.RecordStep(e.Cookie);
		}

		/// <summary>
		/// Raises a step of a command of the main window while a macro is recorded.
		/// </summary>
		private void RecordMacroStep(string sCommand, params object[] aoParameters)
		{
			if (m_Oml == null || m_Oml.Recording != (int)MacroRecordStates.Recording)
			{
				return;
			}
			MacroCookie cookie = new MacroCookie(sCommand, null);
			foreach (object o in aoParameters)
			{
				cookie.AddParameter(o.ToString(), (o is int) ? MacroCookie.Type._int : MacroCookie.Type._string);
			}
			m_MacroEvent(this, new MacroEventArgs(cookie));
		}

		private void ManageMacros()
		{
			string sMacroName = null;
			MacrosDlg.MacroAction eAction;
			using (MacrosDlg dlg = new MacrosDlg(m_Oml))
			{
				if (dlg.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				sMacroName = dlg.MacroName;
				eAction = dlg.Action;
			}
			if (eAction == MacrosDlg.MacroAction.Record)
			{
				StartMacroRecording(sMacroName);
			}
			else
			{
				RunMacro(sMacroName);
			}
		}

		/// <summary>
		/// Runs a macro ("book!macro"); an error stops it and is shown.
		/// </summary>
		private void RunMacro(string sMacroName)
		{
			string sError = m_Oml.RunMacro(sMacroName);
			SetMenuEnableStates(null);
			if (sError != null)
			{
				MessageBox.Show(this, sError, AppName);
			}
		}

		private void StartMacroRecording(string sMacroName)
		{
			string sError = m_Oml.StartRecording(sMacroName);
			if (sError != null)
			{
				MessageBox.Show(this, sError, AppName);
				return;
			}
			// The record windows record the text typed in them while the recording runs.
			m_RecordManager.MacroRecordingStarted = true;
			SetMenuEnableStates(null);
		}

		private void PauseMacroRecording(bool bPause)
		{
			if (bPause)
			{
				m_Oml.PauseRecording();
			}
			else
			{
				m_Oml.ResumeRecording();
			}
			m_RecordManager.MacroRecordingPaused = bPause;
			SetMenuEnableStates(null);
		}

		/// <summary>
		/// Ends the recording: the record windows hand on the text typed in them, then the
		/// macro is written into its book.
		/// </summary>
		private void StopMacroRecording()
		{
			m_Oml.ResumeRecording();
			m_RecordManager.MacroRecordingPaused = false;
			m_RecordManager.MacroRecordingStarted = false;
			m_Oml.StopRecording();
			SetMenuEnableStates(null);
		}

		private void ConvertMacroBooks()
		{
			string sErrors = null;
			StringCollection scConverted = m_Oml.ConvertMacroBooks(out sErrors);
			string[] asConverted = new string[scConverted.Count];
			scConverted.CopyTo(asConverted, 0);
			string sMessage = (asConverted.Length == 0)
				? m_MessageResourceMgr.GetString("MacroBooksNoneConverted", m_ci)
				: String.Format(m_MessageResourceMgr.GetString("MacroBooksConverted", m_ci), String.Join(", ", asConverted));
			if (sErrors != null)
			{
				sMessage += Environment.NewLine + sErrors;
			}
			CompileMacros();
			MessageBox.Show(this, sMessage, AppName);
		}

		/// <summary>
		/// Runs one step of a macro through the command that recorded it. Returns an error
		/// message, or null when the step was done.
		/// </summary>
		private string RunMacroStep(string sCommand, string[] asParameters)
		{
			int nItem = 0;
			switch (sCommand)
			{
				case "Logon":
					if (asParameters.Length < 3)
					{
						break;
					}
					string sAuthoLevel = asParameters[2];
					bool bLoggedOn = m_HostSession.Logon(asParameters[0], asParameters[1], ref sAuthoLevel, true);
					InitInstHT();
					return bLoggedOn ? null : m_MessageResourceMgr.GetString("MacroStepFailed", m_ci);
				case "Logoff":
					Logoff(true);
					InitInstHT();
					return null;
				case "Search":
					// The database's short code, then the command line.
					int nDatabase = Array.IndexOf(MACRO_DATABASE_CODES, (asParameters.Length < 2) ? null : asParameters[0]);
					int nLocalFile = Array.IndexOf(MACRO_LOCAL_FILE_CODES, (asParameters.Length < 2) ? null : asParameters[0]);
					if (nLocalFile >= 0)
					{
						SearchLocalFile(new LocalDB[] { m_LocalDbUI.m_LocalDBBib, m_LocalDbUI.m_LocalDBBibCD,
							m_LocalDbUI.m_LocalDBAuth, m_LocalDbUI.m_LocalDBAuthCD }[nLocalFile], asParameters[1]);
						return null;
					}
					if (nDatabase < 0)
					{
						break;
					}
					ConnexionUISchema.databaseId eDatabase = MACRO_DATABASES[nDatabase];
					SearchHost(eDatabase, asParameters[1], eDatabase == ConnexionUISchema.databaseId.authority);
					return null;
				case "Browse":
					if (asParameters.Length < 3)
					{
						break;
					}
					bool bBrowsed = (asParameters[0] == "AF")
						? m_HostSession.BrowseAuthority(ConnexionUISchema.databaseId.authority, asParameters[2], asParameters[1], "", "", true)
						: m_HostSession.Browse(ConnexionUISchema.databaseId.bibliographic, asParameters[2], asParameters[1], true);
					return bBrowsed ? null : m_MessageResourceMgr.GetString("MacroStepFailed", m_ci);
				case "BrowseAuthorityExpanded":
					// The root browse list open, the term at a 1-based offset of it is expanded.
					HitList rootList = m_ListManager.GetHitList(HitList.ListType.BrowseAuthority);
					if (asParameters.Length < 4 || !int.TryParse(asParameters[0], out nItem))
					{
						break;
					}
					return (rootList != null && m_HostSession.BrowseAuthorityExpanded(rootList, nItem - 1, asParameters[3], true))
						? null : m_MessageResourceMgr.GetString("MacroStepFailed", m_ci);
				case "GetListItem":
					if (asParameters.Length < 1 || !int.TryParse(asParameters[0], out nItem))
					{
						break;
					}
					return m_ListManager.GetItem(nItem) ? null : m_MessageResourceMgr.GetString("MacroStepFailed", m_ci);
				case "GetNextItem":
					return m_ListManager.GetNextItem() ? null : m_MessageResourceMgr.GetString("MacroStepFailed", m_ci);
				case "GetPrevItem":
					return m_ListManager.GetPrevItem() ? null : m_MessageResourceMgr.GetString("MacroStepFailed", m_ci);
				case "GetNext100Records":
					return GetNext100Records(true) ? null : m_MessageResourceMgr.GetString("MacroStepFailed", m_ci);
				case "GetPrevious100Records":
					return GetPrevious100Records(true) ? null : m_MessageResourceMgr.GetString("MacroStepFailed", m_ci);
				case "CreateWorkform":
					if (asParameters.Length < 2 || !int.TryParse(asParameters[0], out nItem))
					{
						break;
					}
					CreateWorkform((Utility.RecordMediaType)nItem, asParameters[1]);
					return null;
				case MacroDispatcherCommand:
					if (asParameters.Length < 4)
					{
						break;
					}
					CatRecord rec = m_RecordManager.GetActiveRecord();
					if (rec == null || rec.editor == null)
					{
						return m_MessageResourceMgr.GetString("MacroNoRecordOpen", m_ci);
					}
					// The text is typed where it was typed when recorded: line, column, caret.
					int nLine, nColumn, nCaret;
					if (int.TryParse(asParameters[1], out nLine) && int.TryParse(asParameters[2], out nColumn)
						&& int.TryParse(asParameters[3], out nCaret) && nLine >= 0 && nColumn >= 0)
					{
						rec.editor.SetActiveItem((TemplateEditor.RecordEditor.MarcColumn)nColumn, nLine, nCaret, false);
					}
					InsertTextString(asParameters[0]);
					return null;
				default:
					return String.Format(m_MessageResourceMgr.GetString("MacroUnknownCommand", m_ci), sCommand);
			}
			return String.Format(m_MessageResourceMgr.GetString("MacroMissingParameters", m_ci), sCommand);
		}

		/// <summary>
		/// The databases of the Search steps, by the short codes HostSession records them with.
		/// </summary>
		private static readonly string[] MACRO_DATABASE_CODES = new string[] { "WC", "BS", "BD", "AF", "AS", "AD", "BR", "AR" };
		private static readonly ConnexionUISchema.databaseId[] MACRO_DATABASES = new ConnexionUISchema.databaseId[] {
			ConnexionUISchema.databaseId.bibliographic, ConnexionUISchema.databaseId.savefile, ConnexionUISchema.databaseId.extended,
			ConnexionUISchema.databaseId.authority, ConnexionUISchema.databaseId.authSavefile, ConnexionUISchema.databaseId.authExtended,
			ConnexionUISchema.databaseId.tiSpecial, ConnexionUISchema.databaseId.tiCustom };

		/// <summary>
		/// The local files of the Search steps, by the short codes LocalDB records them with.
		/// </summary>
		private static readonly string[] MACRO_LOCAL_FILE_CODES = new string[] { "BL", "BC", "AL", "AC" };

		/// <summary>
		/// Searches a local file for a command line as the local search dialog makes it
		/// ("Index: term AND Index: term").
		/// </summary>
		private void SearchLocalFile(LocalDB localDB, string sCommandLine)
		{
			ArrayList alIndexes = new ArrayList();
			ArrayList alTerms = new ArrayList();
			ArrayList alOperators = new ArrayList();
			foreach (Match match in Regex.Matches(sCommandLine, @"(\w+): (.*?)(?: (AND|OR|NOT) (?=\w+: )|$)"))
			{
				alIndexes.Add(match.Groups[1].Value);
				alTerms.Add(match.Groups[2].Value);
				if (match.Groups[3].Success)
				{
					alOperators.Add(match.Groups[3].Value);
				}
			}
			if (alIndexes.Count == 0)
			{
				return;
			}
			HitList hits;
			localDB.Search((string[])alIndexes.ToArray(typeof(string)), (string[])alTerms.ToArray(typeof(string)),
				(string[])alOperators.ToArray(typeof(string)), (string)alIndexes[0], true, out hits);
			ShowLocalHits(hits);
		}

		/// <summary>
		/// The command of the text typed in a record window (TemplateEditor.MacroDispatcher).
		/// </summary>
		private const string MacroDispatcherCommand = TemplateEditor.MacroDispatcher.TYPE_TEXT_COMMAND;
		#endregion

		#region User tools
		/// <summary>
		/// The tool of a user tool menu item (ToolsUserTools1Menu ...), or null when none is
		/// assigned to it.
		/// </summary>
		internal UserToolDefinition GetUserTool(string sMenuName)
		{
			foreach (UserToolDefinition utd in m_UserTools)
			{
				if (utd != null && utd.InternalMenuName == sMenuName)
				{
					return utd;
				}
			}
			return null;
		}

		/// <summary>
		/// Runs user tool nTool (1-based): its menu command, its macro, or its text or character
		/// typed into the active record.
		/// </summary>
		private void RunUserTool(int nTool)
		{
			UserToolDefinition utd = m_UserTools[nTool - 1];
			if (utd == null || utd.Definition == null)
			{
				return;
			}
			switch (utd.Type)
			{
				case Keymaps.Type.Command:
					ToolStripMenuItem menuItem = FindMenuItem(utd.Definition + "Menu");
					if (menuItem == null)
					{
						menuItem = FindMenuItem(utd.Definition);
					}
					if (menuItem != null)
					{
						menuItem.Enabled = MenuItemEnabled(menuItem);
						menuItem.PerformClick();
					}
					break;
				case Keymaps.Type.Macro:
					RunMacro(utd.Definition);
					break;
				case Keymaps.Type.Text:
					InsertTextString(utd.Definition);
					break;
				case Keymaps.Type.Character:
					// "code\tname\tcharacter": the character is the last part.
					InsertTextString(utd.Definition.Substring(utd.Definition.LastIndexOf('\t') + 1));
					break;
			}
		}

		/// <summary>
		/// Assigns the user tools; on OK they are stored in the profile and the menu, the
		/// quick tools and the tooltips show them.
		/// </summary>
		private void AssignUserTools()
		{
			ArrayList alMenuItems = new ArrayList();
			string sToolsUserTools = m_SystemResourceMgr.GetString("ToolsUserTools", m_ci);
			foreach (string sName in m_asMenuItemEnglishText)
			{
				// A user tool runs any command but another user tool.
				if (FindMenuItem(sName) != null && !sName.StartsWith(sToolsUserTools) && sName.EndsWith("Menu"))
				{
					alMenuItems.Add(sName.Substring(0, sName.Length - 4));
				}
			}
			ArrayList alMacros = new ArrayList();
			foreach (string sBook in m_Oml.GetMacroBooks())
			{
				foreach (string sMacro in m_Oml.GetMacros(sBook))
				{
					alMacros.Add(sBook + MacroEngine.NAME_SEPARATOR + sMacro);
				}
			}
			using (UserToolsAssignDlg dlg = new UserToolsAssignDlg(m_UserTools, (string[])alMenuItems.ToArray(typeof(string)),
				(string[])alMacros.ToArray(typeof(string)), Path.Combine(AppDataPath, "alachars.txt"), 1))
			{
				if (dlg.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				Array.Copy(dlg.Tools, m_UserTools, NUM_USERTOOLS);
			}
			foreach (UserToolDefinition utd in m_UserTools)
			{
				if (utd != null && utd.ToolTip == null)
				{
					utd.ToolTip = BuildDefaultToolTip(utd);
				}
			}
			SaveUserTools();
			m_ProfileSettings.Serialize();
			LoadUserToolCustomizedMenuNames();
			LoadQTUserToolsSplitButton();
			AssignToolTipsToUserTools();
			SetMenuEnableStates(null);
		}
		#endregion

		#region Z39.50
		/// <summary>
		/// The connection to the Z39.50 target, while connected.
		/// </summary>
		private Z3950Connection m_Z3950Connection = null;

		/// <summary>
		/// True while connected to a Z39.50 target.
		/// </summary>
		internal bool Z3950Connected
		{
			get { return m_Z3950Connection != null && m_Z3950Connection.Connected; }
		}

		/// <summary>
		/// Connects to the Z39.50 target the options name.
		/// </summary>
		private void Z3950Connect()
		{
			Z3950Connection connection = new Z3950Connection(m_Options.Z3950Host, m_Options.Z3950Port, m_Options.Z3950Database);
			try
			{
				connection.Connect();
			}
			catch (Z3950Exception x)
			{
				MessageBox.Show(this, x.Message, AppName);
				return;
			}
			m_Z3950Connection = connection;
			SetMenuEnableStates(null);
		}

		/// <summary>
		/// Searches the connected target; the hits open in a list.
		/// </summary>
		private void Z3950Search()
		{
			Z3950Connection.UseAttribute eIndex;
			string sTerm = null;
			using (Z3950SearchDlg dlg = new Z3950SearchDlg(m_Z3950Connection.Target))
			{
				if (dlg.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				eIndex = dlg.Index;
				sTerm = dlg.Term;
			}
			if (sTerm.Length == 0)
			{
				MessageBox.Show(this, m_MessageResourceMgr.GetString("WorldCatSearchNoQueryEntered", m_ci), AppName);
				return;
			}
			byte[][] aabRecords = null;
			try
			{
				aabRecords = m_Z3950Connection.Search(eIndex, sTerm);
			}
			catch (Z3950Exception x)
			{
				MessageBox.Show(this, x.Message, AppName);
				return;
			}
			PostZ3950SearchMetricAsync();
			if (aabRecords.Length == 0)
			{
				MessageBox.Show(this, m_MessageResourceMgr.GetString("NOHITS", m_ci), AppName);
				return;
			}
			// As with the host's searches, a single hit opens as its record at once.
			if (aabRecords.Length == 1)
			{
				OpenZ3950Record(new Z3950HitList(m_Z3950Connection.Target, sTerm, aabRecords, new string[] { "" }), 1);
				return;
			}
			// The hits open in a list described as the other brief lists are: name, title,
			// publisher and date.
			string[] asDescriptions = new string[aabRecords.Length];
			for (int i = 0; i < aabRecords.Length; i++)
			{
				MarcRecord rec = ReadZ3950Record(aabRecords[i]) as MarcRecord;
				StringCollection scParts = new StringCollection();
				foreach (string sPart in new string[] { Z3950Subfield(rec, "100 110 111", 'a'), Z3950Subfield(rec, "245", 'a'),
					Z3950Subfield(rec, "260 264", 'b'), Z3950Subfield(rec, "260 264", 'c') })
				{
					if (!String.IsNullOrEmpty(sPart))
					{
						scParts.Add(sPart.Trim(' ', '/', ':', ',', ';'));
					}
				}
				string[] asParts = new string[scParts.Count];
				scParts.CopyTo(asParts, 0);
				asDescriptions[i] = String.Join(". ", asParts);
			}
			m_ListManager.OpenList(new Z3950HitList(m_Z3950Connection.Target, sTerm, aabRecords, asDescriptions), m_HostSession, true);
			SetMenuEnableStates(null);
		}

		/// <summary>
		/// The subfield of the first of the fields (tags separated by spaces) the record has.
		/// </summary>
		private static string Z3950Subfield(MarcRecord rec, string sTags, char chCode)
		{
			foreach (string sTag in sTags.Split(' '))
			{
				VarField vf = (rec == null) ? null : rec.GetFirstField(sTag) as VarField;
				if (vf != null && vf.GetSubfield(chCode) != null)
				{
					return vf.GetSubfield(chCode).Data;
				}
			}
			return null;
		}

		/// <summary>
		/// Reads a record a Z39.50 target sent, as a record of another source is imported into the
		/// local save file (a new record until it is saved), in the import encoding of the options.
		/// </summary>
		private CatRecord ReadZ3950Record(byte[] abRecord)
		{
			return m_RecordManager.CreateLocalImportRecord(abRecord, null);
		}

		/// <summary>
		/// Opens the hit of a Z39.50 list at a 1-based place in a record window; 1 when it
		/// opened, 0 when not.
		/// </summary>
		internal long OpenZ3950Record(Z3950HitList hitList, int nSearchIndex)
		{
			CatRecord rec = ReadZ3950Record(hitList.GetRecord(nSearchIndex));
			if (rec == null)
			{
				return 0;
			}
			// Records not saved yet count as one record (RecordManager.Find), so the hit opened
			// before gives way first, as an unpinned record of its kind does.
			m_RecordManager.CloseUnpinnedRecords(rec);
			if (m_RecordManager.CloseWindowsCanceled || !m_RecordManager.AddRecord(rec))
			{
				return 0;
			}
			SetMenuEnableStates(rec);
			return 1;
		}

		private void Z3950Disconnect()
		{
			m_Z3950Connection.Disconnect();
			m_Z3950Connection = null;
			SetMenuEnableStates(null);
		}
		#endregion

		#region Web links and help
		/// <summary>
		/// Opens the address of the web links file's section and key; sValue, when given, fills
		/// its {0}.
		/// </summary>
		private void OpenWebLink(string sSection, string sKey, string sValue)
		{
			string sURL = Utility.GetWebLinksURL(sSection, sKey);
			if (sURL != null && sValue != null)
			{
				sURL = String.Format(sURL, Uri.EscapeDataString(sValue));
			}
			ClientHelp.OpenURL(this, sURL);
		}

		/// <summary>
		/// Opens the documentation of the active record's current field.
		/// </summary>
		private void ShowMARCFieldHelp()
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			if (rec == null || rec.editor == null)
			{
				return;
			}
			// The editor makes the address from the help path: of the variable field whose line
			// has the focus, else of the fixed field.
			ClientHelp.OpenURL(this, (rec.editor.GetFocusIndex() >= 0) ? rec.GetEditorVariableFieldHelpLink() : rec.GetEditorFixedFieldHelpLink());
		}

		private void ShowAbout()
		{
			MessageBox.Show(this, String.Format(m_MessageResourceMgr.GetString("AboutText", m_ci), AppName, m_sClientVersion, m_sOSVersion), AppName);
		}

		/// <summary>
		/// Sends the message written in the contact dialog to the host's support staff.
		/// </summary>
		private void ContactSupport()
		{
			using (ContactVELTARIXDlg dlg = new ContactVELTARIXDlg())
			{
				if (dlg.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				if (m_HostSession.ContactVELTARIX(dlg, true))
				{
					MessageBox.Show(this, m_MessageResourceMgr.GetString("ContactSupportSent", m_ci), AppName);
				}
			}
		}
		#endregion
	}
}
