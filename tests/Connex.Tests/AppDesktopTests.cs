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
	/// Starts the program as Main does, in a data folder of its own, and uses its menus.
	/// </summary>
	public class AppDesktopTests : IDisposable
	{
		private readonly string m_sDataDir = Path.Combine(Path.GetTempPath(), "connex-tests-" + Guid.NewGuid().ToString("N"));
		private System.Windows.Forms.Timer m_DialogTimer = new System.Windows.Forms.Timer();
		private Action<Form> m_DialogAction = null;

		public AppDesktopTests()
		{
			// A modal dialog runs its own message loop; this timer answers it as a user would.
			m_DialogTimer.Interval = 50;
			m_DialogTimer.Tick += delegate
			{
				foreach (Form f in OpenForms())
				{
					if (f is PromptForUILanguageDlg)
						f.DialogResult = DialogResult.OK;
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

		public void Dispose()
		{
			m_DialogTimer.Stop();
			foreach (Form f in OpenForms())
				f.Dispose();
			try { Directory.Delete(m_sDataDir, true); } catch { }
		}

		private static Form[] OpenForms()
		{
			Form[] forms = new Form[Application.OpenForms.Count];
			((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
			return forms;
		}

		private static void Pump(Func<bool> done)
		{
			DateTime end = DateTime.Now.AddSeconds(60);
			while (!done() && DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
			Assert.True(done());
		}

		private AppDesktop Start()
		{
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", m_sDataDir);
			AppDesktop app = new AppDesktop();
			Client.app = app;
			app.Show();
			FieldInfo loaded = typeof(AppDesktop).GetField("m_bProfileLoaded", BindingFlags.NonPublic | BindingFlags.Instance);
			Pump(() => (bool)loaded.GetValue(app));
			return app;
		}

		private static void Exit(AppDesktop app)
		{
			app.FileExitMenu.PerformClick();
			Pump(() => app.IsDisposed);
		}

		private static void ClickButton(Form dlg, string sText)
		{
			foreach (Control c in dlg.Controls)
				if (c is Button && c.Text == sText)
					((Button)c).PerformClick();
		}

		[Fact]
		public void HiddenToolbarStaysHiddenAfterExitAndRestart()
		{
			AppDesktop app = Start();
			Assert.True(app.QuickToolsToolStrip.Visible);
			app.ViewToolbarsQuickToolsMenu.PerformClick();
			Assert.False(app.QuickToolsToolStrip.Visible);
			Exit(app);

			AppDesktop second = Start();
			Assert.False(second.QuickToolsToolStrip.Visible);
			Assert.False(second.ViewToolbarsQuickToolsMenu.Checked);
			Assert.True(second.ClientToolStrip.Visible);
			Exit(second);
		}

		[Fact]
		public void WindowMenuTilesAndClosesChildWindows()
		{
			AppDesktop app = Start();
			Form first = new Form { MdiParent = app };
			Form second = new Form { MdiParent = app };
			first.Show();
			second.Show();
			app.WindowMenu.ShowDropDown();
			app.WindowTileVerticallyMenu.PerformClick();
			Application.DoEvents();
			Assert.Equal(first.Top, second.Top);
			Assert.NotEqual(first.Left, second.Left);

			app.WindowMenu.ShowDropDown();
			app.WindowCloseAllMenu.PerformClick();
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
				PropertyGrid grid = (PropertyGrid)dlg.Controls["OptionsGrid"];
				TypeDescriptor.GetProperties(grid.SelectedObject)["RecFontSize"].SetValue(grid.SelectedObject, 14f);
				ClickButton(dlg, "OK");
			};
			app.ToolsOptionsMenu.PerformClick();
			Assert.Equal(14f, app.m_Options.RecFontSize);
			Assert.Equal(14f, app.m_Options.RecordFont.Size);

			m_DialogAction = dlg =>
			{
				PropertyGrid grid = (PropertyGrid)dlg.Controls["OptionsGrid"];
				TypeDescriptor.GetProperties(grid.SelectedObject)["RecFontSize"].SetValue(grid.SelectedObject, 30f);
				ClickButton(dlg, "Cancel");
			};
			app.ToolsOptionsMenu.PerformClick();
			Assert.Equal(14f, app.m_Options.RecFontSize);
			Exit(app);

			AppDesktop second = Start();
			Assert.Equal(14f, second.m_Options.RecFontSize);
			Exit(second);
		}
	}
}
