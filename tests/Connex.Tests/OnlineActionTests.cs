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

		private void AnswerDialogs()
		{
			m_DialogAction = dlg =>
			{
				if (dlg is OnlineLogonDlg)
				{
					dlg.Controls["AuthorizationTextBox"].Text = "100-200-300";
					dlg.Controls["PasswordTextBox"].Text = "cat1";
					ClickButton(dlg, "OK");
				}
				else if (dlg.GetType().Name == "MessageBoxForm")
				{
					m_asShown.Add((string)dlg.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg));
					ClickButton(dlg, "OK");
					ClickButton(dlg, m_sAnswer);
				}
				else if (m_DialogAnswer != null)
				{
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
			AnswerDialogs();
			app.FileLogonMenu.PerformClick();
			Assert.True(app.LoggedOn);
			m_asShown.Clear();
			return app;
		}

		/// <summary>
		/// Opens the menu, which works out its items' states, and clicks the item.
		/// </summary>
		private static void Click(ToolStripMenuItem menu, ToolStripMenuItem item)
		{
			menu.ShowDropDown();
			Assert.True(item.Enabled, item.Name);
			item.PerformClick();
			menu.HideDropDown();
		}

		private static string Message(string sKey)
		{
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

		private static ErrorMessageDlg ErrorList()
		{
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
			ind1.Text = "7";
			Click(app.EditMenu, app.EditValidateMenu);
			Assert.Equal(new string[] { "245: first indicator '7' is not valid." }, Errors());

			// Back in the record window, the user mends the indicator.
			rec.editor.Activate();
			Application.DoEvents();
			ind1.Text = "1";
			Click(app.EditMenu, app.EditValidateMenu);
			Assert.Equal(new string[] { Message("ValidateNoErrors") }, m_asShown);
			Exit(app);
		}
	}
}
