using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using CatRecordLib;
using DataLib;
using ListLib;
using Xunit;

namespace Connex.Tests
{
	/// <summary>
	/// J12, J13, J17, J30, J31, J32: the institution's online save file and constant data, My
	/// Status, the staff and merge menus and ECS cataloging of the running program, logged on to
	/// the host stand-in.
	/// </summary>
	public class OnlineFileTests : AppTestBase
	{
		/// <summary>
		/// Texts of the message boxes answered so far.
		/// </summary>
		private List<string> m_asShown = new List<string>();

		/// <summary>
		/// Logs on with an authorization of the stand-in; message boxes are answered with OK from
		/// then on, their texts kept.
		/// </summary>
		private void LogOn(AppDesktop app, string sAuthorization, string sPassword)
		{
			m_DialogAction = dlg =>
			{
				dlg.Controls["AuthorizationTextBox"].Text = sAuthorization;
				dlg.Controls["PasswordTextBox"].Text = sPassword;
				ClickButton(dlg, "OK");
				Answer();
			};
			app.FileLogonMenu.PerformClick();
			Assert.True(app.LoggedOn);
			m_asShown.Clear();
		}

		private AppDesktop LogOn()
		{
			AppDesktop app = StartOnHost();
			LogOn(app, "100-200-300", "cat1");
			return app;
		}

		/// <summary>
		/// Answers the dialogs that come, in turn, with the actions given (a dialog's fields,
		/// then OK); the message boxes after them with OK.
		/// </summary>
		private void Answer(params Action<Form>[] aFill)
		{
			Queue<Action<Form>> fills = new Queue<Action<Form>>(aFill);
			Action<Form> next = null;
			next = dlg =>
			{
				FieldInfo text = dlg.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
				if (text != null)
				{
					m_asShown.Add((string)text.GetValue(dlg));
					ClickButton(dlg, "OK");
				}
				else
				{
					if (fills.Count > 0)
					{
						fills.Dequeue()(dlg);
					}
					ClickButton(dlg, "OK");
				}
				m_DialogAction = next;
			};
			m_DialogAction = next;
		}

		private static Action<Form> Term(string sTerm)
		{
			return dlg => dlg.Controls["TermComboBox"].Text = sTerm;
		}

		private static CatRecord ActiveRecord(AppDesktop app)
		{
			return app.m_RecordManager.GetActiveRecord();
		}

		private static int CountFields(CatRecord rec, string sTag, string sText)
		{
			int nCount = 0;
			Field[] fields = ((MarcRecord)rec).GetFields(sTag);
			for (int i = 0; fields != null && i < fields.Length; i++)
			{
				Subfield sf = ((VarField)fields[i]).GetSubfield('a');
				nCount += (sf != null && sf.Data == sText) ? 1 : 0;
			}
			return nCount;
		}

		[Fact]
		public void J12ConstantDataSavedOnlineAsTheDefaultIsAppliedAfterTheNextLogon()
		{
			AppDesktop app = LogOn();
			app.CatalogingCreateConstantDataMenu.PerformClick();
			MarcRecord cd = (MarcRecord)ActiveRecord(app);
			cd.AddField(new VarField("500", "Local note"));
			cd.SetEditorFields();
			// The name, My Status and default, then the rule of the default.
			Answer(dlg =>
			{
				dlg.Controls["NameText"].Text = "Book notes";
				dlg.Controls["MyStatusText"].Text = "ready";
				((CheckBox)dlg.Controls["DefaultCheck"]).Checked = true;
			});
			app.ActionSaveRecordToOnlineFileMenu.PerformClick();
			Assert.Empty(m_asShown);
			Assert.Equal("Book notes", app.m_UserInfo.DefaultBibConstantDataName);

			// The default is the user's on the host: the next logon brings it back.
			app.m_UserInfo.DefaultBibConstantDataName = "";
			Answer();
			app.FileLogoffMenu.PerformClick();
			LogOn(app, "100-200-300", "cat1");
			Assert.Equal("Book notes", app.m_UserInfo.DefaultBibConstantDataName);

			app.CatalogingCreateSingleRecordBooksMenu.PerformClick();
			CatRecord rec = ActiveRecord(app);
			Assert.Equal(0, CountFields(rec, "500", "Local note"));
			app.EditConstantDataOnlineApplyDefaultMenu.PerformClick();
			Assert.Equal(1, CountFields(app.m_RecordManager.GetActiveRecordFromEditor(), "500", "Local note"));

			// The search of the online constant data finds it by its name.
			Answer(Term("book notes"));
			app.CatalogingSearchOnlineConstantDataMenu.PerformClick();
			Assert.Equal("Book notes", ActiveRecord(app).CDName);
			Assert.True(ActiveRecord(app).IsOnline());
			Exit(app);
		}
	}
}
