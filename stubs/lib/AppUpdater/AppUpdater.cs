// Stand-in for the AppUpdater component of the third-party "Microsoft.Samples.AppUpdater"
// sample library (an automatic application updater), which AppDesktop.Designer.cs creates.
// Self-update is out of scope: this stand-in only holds the settings the designer sets and
// never polls or downloads anything.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Microsoft.Samples.AppUpdater
{
	public class AppUpdater : Component, ISupportInitialize
	{
		private ChangeDetectionModes m_eChangeDetectionMode = ChangeDetectionModes.ModifiedDate;
		private UpdatePoller m_Poller = new UpdatePoller();
		private string m_sUpdateUrl = "";

		public AppUpdater()
		{
		}

		public AppUpdater(IContainer container)
		{
			if (container != null)
				container.Add(this);
		}

		/// <summary>
		/// How a newer version would be detected.
		/// </summary>
		public ChangeDetectionModes ChangeDetectionMode
		{
			get { return m_eChangeDetectionMode; }
			set { m_eChangeDetectionMode = value; }
		}

		/// <summary>
		/// Polling settings.
		/// </summary>
		public UpdatePoller Poller
		{
			get { return m_Poller; }
		}

		/// <summary>
		/// Address of the update manifest.
		/// </summary>
		public string UpdateUrl
		{
			get { return m_sUpdateUrl; }
			set { m_sUpdateUrl = value; }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
