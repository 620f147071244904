using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Connex.Tests
{
	/// <summary>
	/// Starts the program as Main does, in a data folder of its own, and uses its menus.
	/// </summary>
	public abstract class AppTestBase : IDisposable
	{
		protected readonly string m_sDataDir = Path.Combine(Path.GetTempPath(), "connex-tests-" + Guid.NewGuid().ToString("N"));
		protected System.Windows.Forms.Timer m_DialogTimer = new System.Windows.Forms.Timer();
		protected Action<Form> m_DialogAction = null;
		/// <summary>
		/// Answers the save question of a changed record that closes; unset, Close Record.
		/// </summary>
		protected Action<Form> m_SavePromptAction = null;
		protected HostStandIn m_Host = null;

		protected AppTestBase()
		{
			// A modal dialog runs its own message loop; this timer answers it as a user would.
			m_DialogTimer.Interval = 50;
			m_DialogTimer.Tick += delegate
			{
				foreach (Form f in OpenForms())
				{
					if (f is PromptForUILanguageDlg)
						f.DialogResult = DialogResult.OK;
					else if (f is TemplateEditor.SaveLocalOrOnlinePromptDlg && f.Modal)
					{
						Action<Form> action = m_SavePromptAction ?? (ask => ((Button)ask.Controls.Find("CloseRecord", true)[0]).PerformClick());
						m_SavePromptAction = null;
						action(f);
						return;
					}
					else if (f.Modal && m_DialogAction != null)
					{
						Action<Form> action = m_DialogAction;
						m_DialogAction = null;
						action(f);
						return;
					}
				}
			};
			m_DialogTimer.Start();
		}

		public virtual void Dispose()
		{
			m_DialogTimer.Stop();
			foreach (Form f in OpenForms())
				f.Dispose();
			if (m_Host != null)
				m_Host.Dispose();
			try { Directory.Delete(m_sDataDir, true); } catch { }
		}

		protected static Form[] OpenForms()
		{
			Form[] forms = new Form[Application.OpenForms.Count];
			((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
			return forms;
		}

		protected static void Pump(Func<bool> done)
		{
			DateTime end = DateTime.Now.AddSeconds(60);
			while (!done() && DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
			Assert.True(done());
		}

		internal AppDesktop Start()
		{
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", m_sDataDir);
			AppDesktop app = new AppDesktop();
			Client.app = app;
			app.Show();
			FieldInfo loaded = typeof(AppDesktop).GetField("m_bProfileLoaded", BindingFlags.NonPublic | BindingFlags.Instance);
			Pump(() => (bool)loaded.GetValue(app));
			return app;
		}

		/// <summary>
		/// Starts the host stand-in (m_Host) and the program with its host URLs pointed at it.
		/// </summary>
		internal AppDesktop StartOnHost()
		{
			m_Host = new HostStandIn();
			AppDesktop app = Start();
			app.m_Options.AccessPageAccessURL = m_Host.Url;
			app.m_Options.URLGeneral = m_Host.Url;
			app.m_HostSession.SetConnectionInfo();
			return app;
		}

		internal static void Exit(AppDesktop app)
		{
			app.FileExitMenu.PerformClick();
			Pump(() => app.IsDisposed);
		}

		/// <summary>
		/// The text of a message box.
		/// </summary>
		protected static string MessageText(Form dlg)
		{
			return (string)dlg.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg);
		}

		protected static void ClickButton(Form dlg, string sText)
		{
			foreach (Control c in dlg.Controls)
				if (c is Button && c.Text == sText)
					((Button)c).PerformClick();
		}
	}
}
