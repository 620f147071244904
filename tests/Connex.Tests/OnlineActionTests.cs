/*
 * Drives the running desktop program through its online record menus against a host and checks the
 * messages, record states and constant-area text that result. Some tests also call the host API
 * directly under a second authorization to prove the locking, replace and validation rules those
 * menus rest on. AnswerDialogs installs a handler that fills in the logon dialog, records and
 * answers each message box, and passes any other dialog to a one-shot m_DialogAnswer.
 * StartLoggedOn must come first in most tests, so the handler is in place before logon and the
 * message list starts empty. The other helpers find editor lines by tag, type field text, build
 * and add books, and read the error list.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Reflection;
using System.Windows.Forms;
using CatRecordLib;
using ConnexionUISchema;
using DataLib;
using TemplateEditor;
using Xunit;

namespace Connex.Tests
{
	/// <summary>
	/// J8-J10, J15, J16 and Classify: the online record actions of the running program against the
	/// host stand-in, and the host's rules they rest on.
	/// </summary>
	public class OnlineActionTests : AppTestBase
	{
		/// <summary>
		/// Texts of the message boxes answered so far.
		/// </summary>
		private List<string> m_asShown = new List<string>();
		/// <summary>
		/// The button a Yes/No message box is answered with.
		/// </summary>
		private string m_sAnswer = "Yes";
		/// <summary>
		/// Answers the next dialog that is no message box.
		/// </summary>
		private Action<Form> m_DialogAnswer = null;

		/// <summary>
		/// Sets m_DialogAction to a handler that answers one dialog and then calls this method
		/// again, reinstalling itself, so every later dialog in the test is answered too.
		/// </summary>
		private void AnswerDialogs()
		{
			m_DialogAction = dlg =>
			{
				if (dlg is OnlineLogonDlg)
				{
					// ABC's authorization and password; LogOn passes the same pair when a test
					// logs ABC on directly through the host API.
					dlg.Controls["AuthorizationTextBox"].Text = "100-200-300";
					dlg.Controls["PasswordTextBox"].Text = "cat1";
					ClickButton(dlg, "OK");
				}
				else if (dlg.GetType().Name == "MessageBoxForm")
				{
					// The box's text is read from its non-public msgbox_text field through
					// reflection. Texts are added in the order the boxes appear, so tests usually
					// read the last entry.
					m_asShown.Add((string)dlg.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg));
					// Both OK and the chosen Yes/No button are clicked, so this one branch answers
					// plain boxes and question boxes alike.
					ClickButton(dlg, "OK");
					ClickButton(dlg, m_sAnswer);
				}
				else if (m_DialogAnswer != null)
				{
					// m_DialogAnswer is cleared before it runs, so it answers exactly one dialog.
					// Any dialog it opens in turn gets the default OK instead.
					Action<Form> answer = m_DialogAnswer;
					m_DialogAnswer = null;
					answer(dlg);
				}
				else
				{
					ClickButton(dlg, "OK");
				}
				AnswerDialogs();
			};
		}

		/// <summary>
		/// The program on the stand-in, logged on as ABC.
		/// </summary>
		private AppDesktop StartLoggedOn()
		{
			AppDesktop app = StartOnHost();
			// The handler must be installed before the logon click, or the logon dialog would have
			// no answer.
			AnswerDialogs();
			app.FileLogonMenu.PerformClick();
			Assert.True(app.LoggedOn);
			// Messages shown during logon are dropped, so tests that compare the whole list see
			// only their own messages.
			m_asShown.Clear();
			return app;
		}

		/// <summary>
		/// Opens the menu, which works out its items' states, and clicks the item.
		/// </summary>
		private static void Click(ToolStripMenuItem menu, ToolStripMenuItem item)
		{
			// Opening the drop-down makes the menu work out its items' enabled states; the assert
			// reports the item's name if it is disabled.
			menu.ShowDropDown();
			Assert.True(item.Enabled, item.Name);
			item.PerformClick();
			menu.HideDropDown();
		}

		private static string Message(string sKey)
		{
			// Looks up the program's own resource strings in its culture, so the asserts follow
			// whatever text the program shows.
			return AppDesktop.m_MessageResourceMgr.GetString(sKey, AppDesktop.m_ci);
		}

		private static MarcRecord Active(AppDesktop app)
		{
			return (MarcRecord)app.m_RecordManager.GetActiveRecord();
		}

		/// <summary>
		/// The editor line of the first field with the tag, -1 for none.
		/// </summary>
		private static int Line(MarcRecord rec, string sTag)
		{
			// A linear scan by tag text that returns the first match; with two 650 lines, the
			// earlier one is returned.
			for (int i = 0; i < rec.editor.FieldCount; i++)
				if (rec.editor.GetVarControl(RecordEditor.MarcColumn.eFieldTag, i).Text == sTag)
					return i;
			return -1;
		}

		private static MarcTextBox Text(MarcRecord rec, string sTag)
		{
			return rec.editor.GetVarControl(RecordEditor.MarcColumn.eFieldContent, Line(rec, sTag));
		}

		/// <summary>
		/// Types the text into the field's line, as a user would.
		/// </summary>
		private static void Type(MarcRecord rec, string sTag, string sText)
		{
			Text(rec, sTag).Text = sText;
		}

		/// <summary>
		/// A books workform filled in as a new record.
		/// </summary>
		private static MarcRecord NewBook(AppDesktop app, string sTitle)
		{
			app.CatalogingCreateSingleRecordBooksMenu.PerformClick();
			MarcRecord rec = Active(app);
			Type(rec, "040", "ABC \u01C2c ABC");
			Type(rec, "100", "Twain, Mark, \u01C2d 1835-1910.");
			Type(rec, "245", sTitle + " / \u01C2c by Mark Twain.");
			Type(rec, "260", "New York : \u01C2b Harper, \u01C2c 1889.");
			Type(rec, "300", "575 p. ; \u01C2c 21 cm.");
			Type(rec, "650", "Whales \u01C2v Fiction.");
			return rec;
		}

		/// <summary>
		/// A second session on the host, of XYZ (100-200-301).
		/// </summary>
		private static string LogOnOther()
		{
			// Logs XYZ on to the general host URL, giving a second session that is independent of
			// the program's ABC session.
			return LogOn(HostUI.URLGeneral, "100-200-301", "cat2");
		}

		private static string LogOn(string sUrl, string sAuthorization, string sPassword)
		{
			// sAuthoLevel goes in by ref as the requested level. Every other output is declared
			// only to satisfy the call.
			string sAuthoLevel = "full", sInstCode, sHoldLibCode, sNUCSymbol, sDefClassScheme, sMOD, sBibCDName, sLogonGreeting;
			string sSessionID, sAuthCDName, sLocalHoldingsAuthoLevel, sClientHostApiMsg;
			int nInstNum, nInactivityTimeout;
			CDRule cdRule;
			AuthCDRule authCDRule;
			System.Collections.Hashtable htAuthoLevels;
			DateTime dtLocal, dtHost;
			bool bOverflow, bIR, bSCIPIO, bCanExport;
			StringCollection scErrors;
			// Only the ok status and the session ID are used. A failed logon stops the test here.
			Assert.Equal(statusCode.ok, HostUI.Logon(sUrl, sAuthorization, ref sAuthoLevel, sPassword, "1", "test", null, null, "en",
				out sInstCode, out nInstNum, out sHoldLibCode, out sNUCSymbol, out sDefClassScheme, out sMOD, out sBibCDName, out cdRule,
				out sLogonGreeting, out nInactivityTimeout, out htAuthoLevels, out dtLocal, out dtHost, out sSessionID, out bOverflow,
				out scErrors, out sAuthCDName, out authCDRule, out sLocalHoldingsAuthoLevel, out bIR, out bSCIPIO, out sClientHostApiMsg, out bCanExport));
			return sSessionID;
		}

		/// <summary>
		/// Locks a master record in another session; true when the host locked it.
		/// </summary>
		private static statusCode LockIn(string sSessionID, databaseId nDatabaseId, long lNumber, out object record, out string sCheckSum, out StringCollection scErrors)
		{
			record = null;
			sCheckSum = null;
			string sEditSessionID = null;
			long lProxyID;
			int nHoldings = 0;
			bool bHeld = false, bLocalHoldings = false, bLocked = false, bLocalLocked;
			// Shows lock results, not only true or false: ok when the lock is taken, and failure,
			// with the holder's authorization in scErrors[0], when another session holds a lock.
			// The first argument asks for the lock; the ref values start empty and are filled by
			// the host.
			return HostUI.Lock(true, sSessionID, nDatabaseId, lNumber, ref record, null, ref sCheckSum, ref sEditSessionID, out lProxyID,
				ref nHoldings, ref bHeld, ref bLocalHoldings, ref bLocked, out bLocalLocked, out scErrors);
		}

		/// <summary>
		/// The constant area as shown: "label text" of each item shown.
		/// </summary>
		private static string Shown(MarcRecord rec)
		{
			// Items are joined with "|", so tests can check for a single item with Contains, for
			// example "Held Yes (1 in all)".
			return String.Join("|", System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Cast<string>(rec.editor.GetConstFieldContents())));
		}

		/// <summary>
		/// A new book added to the host with the institution's holdings (Action > Holdings >
		/// Update Holdings on a workform); the record window then shows the master.
		/// </summary>
		private MarcRecord AddBook(AppDesktop app, string sTitle)
		{
			NewBook(app, sTitle);
			Click(app.ActionMenu, app.ActionHoldingsUpdateHoldingsMenu);
			MarcRecord rec = Active(app);
			Assert.False(rec.IsWorkform());
			// The add message carries the record number the host gave, so reading it from the
			// record proves the window now shows the stored master.
			Assert.Equal("Record " + rec.GetVELTARIXNumber() + " added; holdings set for ABC.", m_asShown[m_asShown.Count - 1]);
			return rec;
		}

		private static string Xml(object record)
		{
			System.IO.StringWriter writer = new System.IO.StringWriter();
			// Serializes the record by its runtime type, so subfield data shows as <d> elements
			// that tests can search for.
			new System.Xml.Serialization.XmlSerializer(record.GetType()).Serialize(writer, record);
			return writer.ToString();
		}

		private static ErrorMessageDlg ErrorList()
		{
			// Returns the first error list that is still open, or null. Errors relies on one being
			// open.
			foreach (Form f in OpenForms())
				if (f is ErrorMessageDlg && !f.IsDisposed)
					return (ErrorMessageDlg)f;
			return null;
		}

		private static List<string> Errors()
		{
			List<string> asErrors = new List<string>();
			foreach (object o in ((ListBox)ErrorList().Controls["ErrorsListBox"]).Items)
				asErrors.Add((string)o);
			return asErrors;
		}

		[Fact]
		public void ValidateListsTheErrorsOfAWorkformAndAcceptsItOnceMended()
		{
			AppDesktop app = StartLoggedOn();
			MarcRecord rec = NewBook(app, "A Connecticut Yankee in King Arthur's court");
			MarcTextBox ind1 = rec.editor.GetVarControl(RecordEditor.MarcColumn.eInd1, Line(rec, "245"));
			// A first indicator of 7 is invalid for 245, so Validate produces exactly one error.
			ind1.Text = "7";
			Click(app.EditMenu, app.EditValidateMenu);
			Assert.Equal(new string[] { "245: first indicator '7' is not valid." }, Errors());

			// Back in the record window, the user mends the indicator.
			rec.editor.Activate();
			// DoEvents lets the activation take effect, so the next Validate acts on the record
			// window rather than on the error list.
			Application.DoEvents();
			ind1.Text = "1";
			Click(app.EditMenu, app.EditValidateMenu);
			// The list holds only this message because the first Validate showed its errors in the
			// error list, not in a message box.
			Assert.Equal(new string[] { Message("ValidateNoErrors") }, m_asShown);
			Exit(app);
		}

		[Fact]
		public void UpdateHoldingsAddsANewRecordHeldByTheInstitutionAndDeleteHoldingsTakesThemOff()
		{
			AppDesktop app = StartLoggedOn();
			MarcRecord rec = AddBook(app, "The innocents abroad");
			long lNumber = rec.GetVELTARIXNumber();
			// Newly added numbers run past 100003, the highest stored master the other tests open.
			Assert.True(lNumber > 100003);
			Assert.True(rec.Held);
			Assert.Contains("Held Yes (1 in all)", Shown(rec));

			// Set again, the host refuses; a workform with the same title and author is a duplicate.
			Click(app.ActionMenu, app.ActionHoldingsUpdateHoldingsMenu);
			Assert.Equal("Holdings are already set on record " + lNumber + " for ABC.", m_asShown[m_asShown.Count - 1]);
			// Same title and author as the record just added, so the host reports a duplicate and
			// the workform stays unsaved.
			NewBook(app, "The innocents abroad");
			Click(app.ActionMenu, app.ActionHoldingsUpdateHoldingsMenu);
			Assert.Equal("The record is a duplicate of record " + lNumber + ".", m_asShown[m_asShown.Count - 1]);
			Assert.True(Active(app).IsWorkform());

			// Brings the master back to the front so Delete Holdings acts on it and not on the
			// duplicate workform.
			rec.editor.Activate();
			Application.DoEvents();
			Click(app.ActionMenu, app.ActionHoldingsDeleteHoldingsMenu);
			Assert.Equal("Holdings deleted from record " + lNumber + " for ABC.", m_asShown[m_asShown.Count - 1]);
			rec = Active(app);
			Assert.False(rec.Held);
			Assert.Contains("Held No (0 in all)", Shown(rec));

			// This single action sets the holdings again and orders one card, all in one message.
			Click(app.ActionMenu, app.ActionHoldingsProduceAndUpdateHoldingsMenu);
			Assert.Equal("Holdings set on record " + lNumber + " for ABC. 1 card(s) ordered.", m_asShown[m_asShown.Count - 1]);
			Assert.True(Active(app).Held);
			Exit(app);
		}

		[Fact]
		public void LockEditReplaceAndReleaseAMaster()
		{
			AppDesktop app = StartLoggedOn();
			MarcRecord rec = Search(app, 100002);
			long lNumber = 100002;
			Click(app.ActionMenu, app.ActionLockWorldCatRecordMenu);
			rec = Active(app);
			Assert.True(rec.Locked);
			Assert.Contains("Locked ", Shown(rec));

			// Another session can't lock it now.
			string sOther = LogOnOther();
			object record;
			string sCheckSum;
			StringCollection scErrors;
			// The other session is refused while ABC's lock lasts; the message names ABC's
			// authorization and the lock's end.
			Assert.Equal(statusCode.failure, LockIn(sOther, databaseId.oluc, lNumber, out record, out sCheckSum, out scErrors));
			Assert.StartsWith("Record " + lNumber + " is locked by authorization 100-200-300 until ", scErrors[0]);

			// Replace ends the lock, and the window shows the new 300 text that the host stored.
			Type(rec, "300", "600 p. ; \u01C2c 22 cm.");
			Click(app.ActionMenu, app.ActionReplaceRecordMenu);
			Assert.Equal("Record " + lNumber + " replaced.", m_asShown[m_asShown.Count - 1]);
			rec = Active(app);
			Assert.False(rec.Locked);
			Assert.DoesNotContain("Locked ", Shown(rec));
			Assert.Equal("600 p. ; \u01C2c 22 cm.", Text(rec, "300").Text);

			Click(app.ActionMenu, app.ActionLockWorldCatRecordMenu);
			Assert.True(Active(app).Locked);
			Click(app.ActionMenu, app.ActionReleaseRecordLockMenu);
			Assert.False(Active(app).Locked);

			// The other session can lock it now, and gets the replaced record.
			Assert.Equal(statusCode.ok, LockIn(sOther, databaseId.oluc, lNumber, out record, out sCheckSum, out scErrors));
			Assert.Contains("<d>600 p. ;</d>", Xml(record));
			Exit(app);
		}

		/// <summary>
		/// Opens a stored master: a quick search for its number.
		/// </summary>
		private static MarcRecord Search(AppDesktop app, long lNumber)
		{
			// A "no:" query for the number opens that master as the active record.
			app.tsWCSearchQueryBox.Text = "no:" + lNumber;
			app.tsWCSearchSplitButton.PerformButtonClick();
			Assert.Equal(lNumber, Active(app).GetVELTARIXNumber());
			return Active(app);
		}

		[Fact]
		public void DeleteHoldingsAsksBeforeTheLocalDataGoesToo()
		{
			AppDesktop app = StartLoggedOn();
			MarcRecord rec = Search(app, 100003);
			// 100003 is held by two institutions, ABC among them.
			Assert.Contains("Held Yes (2 in all)", Shown(rec));
			// Answering No keeps the local data and the holdings; the confirmation is the only
			// message.
			m_sAnswer = "No";
			Click(app.ActionMenu, app.ActionHoldingsDeleteHoldingsMenu);
			Assert.Equal(new string[] { Message("DeleteLBDs") }, m_asShown);
			Assert.True(Active(app).Held);

			m_sAnswer = "Yes";
			Click(app.ActionMenu, app.ActionHoldingsDeleteHoldingsMenu);
			// Index 0 is the first, refused confirmation, so this run's confirmation and result
			// are at 1 and 2.
			Assert.Equal(Message("DeleteLBDs"), m_asShown[1]);
			Assert.Equal("Holdings deleted from record 100003 for ABC.", m_asShown[2]);
			Assert.Contains("Held No (1 in all)", Shown(Active(app)));
			Exit(app);
		}

		[Fact]
		public void ViewHoldingsListsTheHoldersByStateAllOrNearby()
		{
			AppDesktop app = StartLoggedOn();
			MarcRecord rec = AddBook(app, "Roughing it");
			string sOther = LogOnOther();
			HostRecordData data = new HostRecordData();
			data.record = rec.GetSchemaObject(false);
			data.lRecordNumber = rec.GetVELTARIXNumber();
			bool bMessage;
			StringCollection scValidationErrors, scErrors;
			// XYZ adds its holdings through the API, so the record is held by two institutions.
			Assert.Equal(statusCode.ok, HostUI.UpdateHoldings(sOther, databaseId.oluc, data, false, out bMessage, out scValidationErrors, out scErrors));

			string sShown = null;
			foreach (ToolStripMenuItem item in new ToolStripMenuItem[] { app.ViewHoldingsAllMenu, app.ViewHoldingsStateMenu, app.ViewHoldingsRegionalMenu })
			{
				// Set again on each pass because it answers only one dialog; the dialog text is
				// collected with '#' after it.
				m_DialogAnswer = dlg => { sShown += dlg.Controls["HoldingsTextBox"].Text + "#"; ClickButton(dlg, "OK"); };
				Click(app.ViewMenu, item);
			}
			// The trailing '#' leaves an empty last element; only the first three are checked.
			string[] asShown = sShown.Split('#');
			string sHeld = String.Format(Message("HoldingsHeld"), 2);
			// Newlines are normalized first. The all view lists both holders; the state and
			// regional views list only ABC in Ohio.
			Assert.Equal("Twain, Mark, 1835-1910. Roughing it / by Mark Twain.\r\n\r\n" + sHeld + "\r\n\r\nOhio: ABC\r\nNew York: XYZ", asShown[0].Replace(Environment.NewLine, "\r\n"));
			Assert.EndsWith(sHeld + Environment.NewLine + Environment.NewLine + "Ohio: ABC", asShown[1]);
			Assert.EndsWith(sHeld + Environment.NewLine + Environment.NewLine + "Ohio: ABC", asShown[2]);
			Assert.Equal(2, Active(app).HoldingsCount);
			Exit(app);
		}

		[Fact]
		public void ControlHeadingsLinksThemToTheAuthorityFileAndLocksTheLinkedRecord()
		{
			AppDesktop app = StartLoggedOn();
			MarcRecord rec = NewBook(app, "Following the equator");
			// A see-from heading is controlled to the authorized form.
			Type(rec, "650", "Cetacea \u01C2v Fiction.");
			Click(app.EditMenu, app.EditControlHeadingsAllMenu);
			rec = Active(app);
			Assert.True(Text(rec, "100").ControlledHeading);
			// Once controlled, the 100 shows the authority's form without its final period and is
			// drawn in blue.
			Assert.Equal("Twain, Mark, \u01C2d 1835-1910", Text(rec, "100").Text);
			Assert.Equal(System.Drawing.Color.Blue, Text(rec, "100").ForeColor);
			Assert.True(Text(rec, "650").ControlledHeading);
			Assert.Equal("Whales \u01C2v Fiction.", Text(rec, "650").Text);

			rec.editor.SetActiveRow(Line(rec, "650"));
			Click(app.EditMenu, app.EditControlHeadingsUncontrolSingleMenu);
			Assert.False(Text(rec, "650").ControlledHeading);
			// The 100 is still controlled, so the record keeps a controlled field after the 650 is
			// uncontrolled.
			Assert.True(rec.HasControlledField());
			Click(app.EditMenu, app.EditControlHeadingsSingleMenu);
			Assert.True(Text(rec, "650").ControlledHeading);
			// The raw text holds the linked authority number between tabs, before the heading.
			Assert.Contains("\toca90000002\tWhales", Text(rec, "650").RawHeadingFieldText);

			rec.editor.SetActiveRow(Line(rec, "100"));
			// Acts on the active 100 line. The linked authority record opens, locked, as the
			// active record.
			Click(app.ActionMenu, app.ActionLockLinkedAuthorityRecordMenu);
			MarcRecord auth = Active(app);
			Assert.True(auth.IsAuthRecord());
			Assert.True(auth.Locked);
			Assert.Equal("Twain, Mark, \u01C2d 1835-1910", Text(auth, "100").Text);

			// Brings the bibliographic record back to the front so Uncontrol All acts on it.
			rec.editor.Activate();
			Application.DoEvents();
			Click(app.EditMenu, app.EditControlHeadingsUncontrolAllMenu);
			Assert.False(rec.HasControlledField());
			Exit(app);
		}

		[Fact]
		public void InsertFromCitedRecordAndAddToTheAuthorityFile()
		{
			AppDesktop app = StartLoggedOn();
			app.AuthoritiesCreateSingleRecordPersonalNameMenu.PerformClick();
			MarcRecord rec = Active(app);
			Type(rec, "040", "ABC \u01C2c ABC");
			Type(rec, "100", "Howells, William Dean, \u01C2d 1837-1920");
			// The 670 holds just a record number; Insert From Cited Record replaces it with a
			// citation built from that record.
			Type(rec, "670", "100001");
			rec.editor.SetActiveRow(Line(rec, "670"));
			Click(app.EditMenu, app.EditInsertFromCitedRecordMenu);
			Assert.Equal("The adventures of Tom Sawyer, 1876: \u01C2b t.p. (by Mark Twain)", Text(rec, "670").Text);

			Click(app.ActionMenu, app.ActionAddToAuthorityFileMenu);
			Assert.Equal("Record oca90000006 added to the authority file.", m_asShown[m_asShown.Count - 1]);
			rec = Active(app);
			Assert.False(rec.IsWorkform());
			Assert.Equal(90000006, rec.GetVELTARIXNumber());

			// A heading the file has already is refused.
			app.AuthoritiesCreateSingleRecordPersonalNameMenu.PerformClick();
			rec = Active(app);
			Type(rec, "100", "Twain, Mark, \u01C2d 1835-1910");
			Type(rec, "670", "Tom Sawyer, 1876.");
			Click(app.ActionMenu, app.ActionAddToAuthorityFileMenu);
			// The heading matches an existing authority record, so the add is refused and the
			// workform stays unsaved.
			Assert.Equal("The heading is in the authority file already: oca90000001.", m_asShown[m_asShown.Count - 1]);
			Assert.True(Active(app).IsWorkform());
			Exit(app);
		}

		[Fact]
		public void SubmitForReviewRecallAndReportAnError()
		{
			AppDesktop app = StartLoggedOn();
			MarcRecord rec = AddBook(app, "The gilded age");
			// The submit dialog is filled with the two reviewing symbols.
			m_DialogAnswer = dlg => { dlg.Controls["SymbolsTextBox"].Text = "XYZ DEF"; ClickButton(dlg, "OK"); };
			Click(app.ActionMenu, app.ActionSubmitForReviewMenu);
			Assert.StartsWith(Message("SaveFileMessage"), m_asShown[m_asShown.Count - 1]);
			rec = Active(app);
			Assert.Contains("Submitted by XYZ DEF", Shown(rec));

			Click(app.ActionMenu, app.ActionRecallSubmittedRecordMenu);
			Assert.Matches("^Review [0-9]+ recalled.$", m_asShown[m_asShown.Count - 1]);
			Assert.DoesNotContain("Submitted by", Shown(Active(app)));
			// A second recall finds no pending review and is refused.
			Click(app.ActionMenu, app.ActionRecallSubmittedRecordMenu);
			Assert.Equal("The record is not submitted for review by ABC.", m_asShown[m_asShown.Count - 1]);

			// A report needs a message.
			m_DialogAnswer = dlg => ClickButton(dlg, "OK");
			Click(app.ActionMenu, app.ActionReportErrorMenu);
			Assert.Equal("Describe the error in the message.", m_asShown[m_asShown.Count - 1]);
			m_DialogAnswer = dlg => { dlg.Controls["MessageTextBox"].Text = "The date is wrong."; ClickButton(dlg, "OK"); };
			Click(app.ActionMenu, app.ActionReportErrorMenu);
			Assert.Equal(Message("ReportErrorSent"), m_asShown[m_asShown.Count - 1]);
			Exit(app);
		}

		[Fact]
		public void ClassifyAddsAClassNumberOfLikeRecords()
		{
			AppDesktop app = StartLoggedOn();
			MarcRecord rec = NewBook(app, "Tom Sawyer abroad");
			string[] asChoices = null;
			m_DialogAnswer = dlg =>
			{
				ListBox choices = (ListBox)dlg.Controls["ChoicesListBox"];
				asChoices = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Cast<string>(choices.Items));
				// Picks the second choice, the DDC number from 100001; the expected list shows
				// 100001's choices before 100003's.
				choices.SelectedIndex = 1;
				ClickButton(dlg, "OK");
			};
			Click(app.EditMenu, app.EditClassifyMenu);
			// 100001 has the same author, 100003 the same subject.
			Assert.Equal(new string[] { String.Format(Message("ClassNumberChoice"), "LC", "PS1306", 1), String.Format(Message("ClassNumberChoice"), "DDC", "813.4", 1),
				String.Format(Message("ClassNumberChoice"), "LC", "PS2384", 1), String.Format(Message("ClassNumberChoice"), "DDC", "813.3", 1) }, asChoices);
			rec = Active(app);
			Assert.Equal("813.4", Text(rec, "082").Text);
			// The chosen DDC number goes into a new 082 with first indicator 0.
			Assert.Equal("0", rec.editor.GetVarControl(RecordEditor.MarcColumn.eInd1, Line(rec, "082")).Text);
			Exit(app);
		}

		private static statusCode Replace(string sSessionID, object record, string sDateReplaced, string sCheckSum, out StringCollection scErrors)
		{
			HostRecordData data = new HostRecordData();
			data.record = record;
			// Always replaces 100002, the master these tests lock.
			data.lRecordNumber = 100002;
			data.sDateReplaced = sDateReplaced;
			data.sCheckSum = sCheckSum;
			long lNumber;
			bool bHoldings, bMessage;
			StringCollection scValidationErrors;
			return HostUI.ReplaceAndUpdateHoldings(false, sSessionID, databaseId.oluc, data, false, false, false, out lNumber,
				out bHoldings, out bMessage, out scValidationErrors, out scErrors);
		}

		[Fact]
		public void ReplaceNeedsTheSessionsLockAndTheCurrentCopyAndALockEndsWithItsSession()
		{
			// A fresh host is used, so the host API is tested alone without the program running.
			m_Host = new HostStandIn();
			string sABC = LogOn(m_Host.Url, "100-200-300", "cat1");
			string sXYZ = LogOn(m_Host.Url, "100-200-301", "cat2");
			object record, other;
			string sCheckSum, sOtherCheckSum;
			StringCollection scErrors;
			Assert.Equal(statusCode.ok, LockIn(sABC, databaseId.oluc, 100002, out record, out sCheckSum, out scErrors));
			// XYZ holds no lock and is refused, because ABC's lock names its own authorization.
			Assert.Equal(statusCode.failure, Replace(sXYZ, record, "20240105", sCheckSum, out scErrors));
			Assert.StartsWith("Record 100002 is locked by authorization 100-200-300", scErrors[0]);

			// A successful replace releases the lock, so the same call again is refused and asks
			// for a new lock.
			Assert.Equal(statusCode.ok, Replace(sABC, record, "20240105", sCheckSum, out scErrors));
			Assert.Equal(statusCode.failure, Replace(sABC, record, "20240105", sCheckSum, out scErrors));
			Assert.Equal("Lock record 100002 before replacing it.", scErrors[0]);
			// Locked again, a copy taken before the replace is refused, by date or by checksum.
			Assert.Equal(statusCode.ok, LockIn(sABC, databaseId.oluc, 100002, out other, out sOtherCheckSum, out scErrors));
			// The replace changed the master, so the new lock returns a different checksum.
			Assert.NotEqual(sCheckSum, sOtherCheckSum);
			// The stale copy is refused both ways: today's date with the old checksum gives
			// outdatedRecord, and the earlier date with the new checksum gives
			// replaceFailedCheckDate.
			Assert.Equal(statusCode.outdatedRecord, Replace(sABC, record, DateTime.Now.ToString("yyyyMMdd"), sCheckSum, out scErrors));
			Assert.Equal(statusCode.replaceFailedCheckDate, Replace(sABC, record, "20240105", sOtherCheckSum, out scErrors));

			DateTime dtLogoff = DateTime.Now;
			TimeSpan tsConnect = TimeSpan.Zero;
			string sMessage = null;
			// Logging ABC off ends its session and the lock with it, so XYZ can now lock the
			// record.
			HostUI.Logoff(sABC, ref dtLogoff, ref tsConnect, ref sMessage);
			Assert.Equal(statusCode.ok, LockIn(sXYZ, databaseId.oluc, 100002, out record, out sCheckSum, out scErrors));
		}

		[Fact]
		public void ALongTermLockOutlivesTheSession()
		{
			AppDesktop app = StartLoggedOn();
			MarcRecord rec = AddBook(app, "The American claimant");
			Click(app.ActionMenu, app.ActionLockWorldCatRecordMenu);
			rec = Active(app);
			// The long-term lock runs for more than 13 days past now, well beyond the session.
			Assert.True(app.m_HostSession.RequestLongTermLock(rec, true));
			Assert.True(rec.LongTermLock);
			Assert.True(rec.MasterLockExpirationDate > DateTime.Now.AddDays(13));

			// After logoff the long-term lock remains, so a new XYZ session is still refused.
			app.FileLogoffMenu.PerformClick();
			object record;
			string sCheckSum;
			StringCollection scErrors;
			Assert.Equal(statusCode.failure, LockIn(LogOnOther(), databaseId.oluc, rec.GetVELTARIXNumber(), out record, out sCheckSum, out scErrors));
			Exit(app);
		}

		[Fact]
		public void ValidationLoggedOffReportsEachBrokenRule()
		{
			AppDesktop app = StartOnHost();
			Assert.False(app.LoggedOn);
			// The validation URL points at the host, and SetConnectionInfo applies it, so
			// validation works without a logon.
			app.m_Options.AccessPageValidationURL = m_Host.Url;
			app.m_HostSession.SetConnectionInfo();
			HostRecordData data = new HostRecordData();
			// The XML breaks six rules: record type, 008 length, a 650 indicator, an empty 500, a
			// repeated 245, and two 1XX fields.
			object record = new System.Xml.Serialization.XmlSerializer(typeof(CDFRecType)).Deserialize(new System.IO.StringReader(
				"<CDFRecType><a>nxm  Ia </a><c008>760101s1876</c008>"
				+ "<v100 i1=\"1\" i2=\" \"><sa><d>Twain, Mark</d></sa></v100><v110 i1=\"2\" i2=\" \"><sa><d>Harper</d></sa></v110>"
				+ "<v245 i1=\"1\" i2=\"0\"><sa><d>One</d></sa></v245><v245 i1=\"1\" i2=\"0\"><sa><d>Two</d></sa></v245>"
				+ "<v650 i1=\" \" i2=\"9\"><sa><d>Whales</d></sa></v650><v500 i1=\" \" i2=\" \"><sa><d> </d></sa></v500></CDFRecType>"));
			data.record = record;
			data.ValLevel = validationLevel._full;
			StringCollection scValidationErrors, scErrors;
			// Session "0" stands for no logon. Errors come back in a fixed order, field errors
			// before record-level ones.
			Assert.Equal(statusCode.failure, HostUI.Validate("0", databaseId.oluc, data, out scValidationErrors, out scErrors));
			Assert.Equal(new string[] { "Leader/06 (type of record) 'x' is not valid.", "008: the length is 11, not 40.",
				"650: second indicator '9' is not valid.", "500: the field has no data.", "245 is not repeatable.", "Only one 1XX field is allowed." },
				System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Cast<string>(scValidationErrors)));

			// The host keeps the record; the program's copy stands.
			Assert.Null(data.record);
			// The first Validate left data.record null, so it is set again. At level _none, the
			// same record passes.
			data.record = record;
			data.ValLevel = validationLevel._none;
			Assert.Equal(statusCode.ok, HostUI.Validate("0", databaseId.oluc, data, out scValidationErrors, out scErrors));

			// Edit > Validate of a record window
			AnswerDialogs();
			NewBook(app, "Roughing it");
			Click(app.EditMenu, app.EditValidateMenu);
			Assert.Equal(new string[] { Message("ValidateNoErrors") }, m_asShown);
			Exit(app);
		}
	}
}
