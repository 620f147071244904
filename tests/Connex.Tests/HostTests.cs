/*
 * Drives the running program against a host through its menus. Each test starts it with
 * StartOnHost and arms AnswerDialogs to fill in and confirm whatever dialogs open, then clicks a
 * menu and checks the program's state. It also asks the host directly through HostUI whether the
 * session still lives: ResetSessionTimer returns ok for a live session and SYSTEMUNAVAILABLE once
 * logoff, time-out or the host has ended it. The last test reads a record XML and converts it to
 * the record type of a save database.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using ConnexionUISchema;
using DataLib;
using Xunit;

namespace Connex.Tests
{
	/// <summary>
	/// J1: logon, logoff and the session time-out of the running program against the host stand-in.
	/// </summary>
	public class HostTests : AppTestBase
	{
		/// <summary>
		/// Texts of the welcome dialogs and message boxes answered so far.
		/// </summary>
		private List<string> m_asShown = new List<string>();

		/// <summary>
		/// Answers every modal dialog from now on: the logon dialog with these entries, the others
		/// with OK, keeping the texts they showed.
		/// </summary>
		private void AnswerDialogs(string sAuthorization, string sPassword)
		{
			// The handler answers one dialog and then arms itself again, so a whole chain of logon
			// dialog, welcome message and error boxes is answered with the same entries.
			m_DialogAction = dlg =>
			{
				if (dlg is OnlineLogonDlg)
				{
					dlg.Controls["AuthorizationTextBox"].Text = sAuthorization;
					dlg.Controls["PasswordTextBox"].Text = sPassword;
				}
				else if (dlg is WelcomeMessageDlg)
				{
					m_asShown.Add(dlg.Controls["WelcomeTextBox"].Text);
				}
				else
				{
					// Message boxes keep their text in the private field msgbox_text, read here by
					// reflection. A dialog type without that field makes GetField return null and
					// the GetValue call throw.
					m_asShown.Add((string)dlg.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg));
				}
				ClickButton(dlg, "OK");
				AnswerDialogs(sAuthorization, sPassword);
			};
		}

		private static statusCode ResetSessionTimer(string sSessionID)
		{
			// The error list is passed by ref; null goes in because only the returned status is
			// checked.
			StringCollection scErrors = null;
			return HostUI.ResetSessionTimer(sSessionID, ref scErrors);
		}

		private static string Message(string sKey)
		{
			return AppDesktop.m_MessageResourceMgr.GetString(sKey, AppDesktop.m_ci);
		}

		[Fact]
		public void LogonShowsTheWelcomeMessageAndLogoffEndsTheSessionOnTheHost()
		{
			AppDesktop app = StartOnHost();
			AnswerDialogs("100-200-300", "cat1");
			app.FileLogonMenu.PerformClick();
			Assert.True(app.LoggedOn);
			Assert.StartsWith("Welcome, ABC Library.", m_asShown[0]);
			Assert.Equal("ABC", app.StatusInstCode.Text);
			Assert.Equal(1001, app.m_UserInfo.InstNum);
			string sSessionID = app.m_UserInfo.SessionID;
			// A live session is confirmed on the host before logoff, so the refusal after it shows
			// that logoff ended the session.
			Assert.Equal(statusCode.ok, ResetSessionTimer(sSessionID));

			app.FileLogoffMenu.PerformClick();
			Assert.False(app.LoggedOn);
			// The failed request leaves the host's 503 reply in HostUI.ErrorWebResponse.
			Assert.Equal(statusCode.SYSTEMUNAVAILABLE, ResetSessionTimer(sSessionID));
			Assert.Equal(HttpStatusCode.ServiceUnavailable, HostUI.ErrorWebResponse.statusCode);
			Exit(app);
		}

		[Fact]
		public void WrongPasswordGetsTheHostsMessageAndUnknownAuthorizationIsRefused()
		{
			AppDesktop app = StartOnHost();
			AnswerDialogs("100-200-300", "wrong");
			app.FileLogonMenu.PerformClick();
			Assert.False(app.LoggedOn);
			Assert.Equal(new string[] { "The password is not correct for authorization 100-200-300." }, m_asShown);

			m_asShown.Clear();
			AnswerDialogs("999-999-999", "cat1");
			app.FileLogonMenu.PerformClick();
			Assert.False(app.LoggedOn);
			Assert.Equal(new string[] { Message("InvalidAuthoError") }, m_asShown);
			Exit(app);
		}

		[Fact]
		public void BlankFieldsTakeTheDefaultAccountAndAreRefusedWithoutOne()
		{
			AppDesktop app = StartOnHost();
			// Blank entries with no default account set are refused with the generic error. Once
			// the options hold a default authorization and password, the same blank entries log on
			// as that account.
			AnswerDialogs("", "");
			app.FileLogonMenu.PerformClick();
			Assert.False(app.LoggedOn);
			Assert.Equal(new string[] { Message("GenericError") }, m_asShown);

			app.m_Options.DefaultAuthorization = "100-200-301";
			app.m_Options.DefaultPassword = "cat2";
			app.FileLogonMenu.PerformClick();
			Assert.True(app.LoggedOn);
			Assert.Equal("XYZ", app.m_UserInfo.InstCode);
			Exit(app);
		}

		[Fact]
		public void SessionTimeOutLogsOffAndEndsTheSessionOnTheHost()
		{
			AppDesktop app = StartOnHost();
			app.m_Options.TimeoutMinutes = 1;
			AnswerDialogs("100-200-300", "cat1");
			app.FileLogonMenu.PerformClick();
			string sSessionID = app.m_UserInfo.SessionID;
			// Pump runs the message loop until the status bar shows the one-minute time-out from
			// the options.
			Pump(() => app.StatusTimeOut.Text == String.Format(Message("StatusBarTimeOut"), 1));

			// Moves the static inactivity tick counter forward, so the time-out falls within the
			// pump's wait. The program then logs itself off and the host refuses the old session.
			AppDesktop.m_nInactivityTimerTicks = 58;
			Pump(() => !app.LoggedOn);
			Assert.Equal(statusCode.SYSTEMUNAVAILABLE, ResetSessionTimer(sSessionID));
			Pump(() => app.StatusTimeOut.Text == "");
			Exit(app);
		}

		[Fact]
		public void ARequestOnASessionTheHostEndedShowsItsMessageAndLogsOff()
		{
			AppDesktop app = StartOnHost();
			AnswerDialogs("100-200-300", "cat1");
			app.FileLogonMenu.PerformClick();
			string sSessionID = app.m_UserInfo.SessionID;
			DateTime dtLogoff = DateTime.Now;
			TimeSpan tsConnect = TimeSpan.Zero;
			string sMessage = null;
			// The host ends the session while the program still holds it.
			Assert.Equal(statusCode.ok, HostUI.Logoff(sSessionID, ref dtLogoff, ref tsConnect, ref sMessage));

			m_asShown.Clear();
			// The next request on the ended session brings back the host's message, which is
			// shown, and the program logs itself off.
			app.ResetSessionTimeout(0);
			Assert.False(app.LoggedOn);
			Assert.Equal(new string[] { "Session " + sSessionID + " is not active. Log on again." }, m_asShown);
			Exit(app);
		}

		[Fact]
		public void AFoundRecordIsReadAsTheRecordTypeOfItsDatabase()
		{
			// The XML holds a leader in a, a 001 in c001, and a 245 with indicators and a $a.
			// ConvertRecordToCDFType replaces the object through the ref parameter with the
			// corc3Save type CDFRecType1 and keeps the field values.
			object record = new XmlSerializer(typeof(CDFRecType)).Deserialize(new StringReader(
				"<CDFRecType><a>00000cam a2200000 a 4500</a><c001>100001</c001>"
				+ "<v245 i1=\"1\" i2=\"0\"><sa><d>Moby-Dick</d></sa></v245></CDFRecType>"));
			Assert.True(HTTPConnect.ConvertRecordToCDFType(databaseId.corc3Save, ref record));
			CDFRecType1 saved = Assert.IsType<CDFRecType1>(record);
			Assert.Equal("100001", saved.Items[0].Value);
			Assert.Equal("Moby-Dick", ((variableFieldType1)saved.Items1[0]).Items[0].d);
			// Converting the already converted record for tiSpecial returns false.
			Assert.False(HTTPConnect.ConvertRecordToCDFType(databaseId.tiSpecial, ref record));
		}
	}
}
