using System;
using System.Windows.Forms;

namespace Connex
{
	/// <summary>
	/// The program's start and the running main window.
	/// </summary>
	internal static class Client
	{
		/// <summary>
		/// The running main window.
		/// </summary>
		internal static AppDesktop app = null;

		[STAThread]
		static void Main(string[] args)
		{
			app = new AppDesktop();
			Application.Run(app);
		}
	}
}
