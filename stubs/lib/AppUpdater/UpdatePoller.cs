// Stand-in for the poller settings object of the third-party "Microsoft.Samples.AppUpdater"
// sample library (see AppUpdater.cs). It only holds the values; nothing polls.
using System;

namespace Microsoft.Samples.AppUpdater
{
	/// <summary>
	/// Polling settings of the updater.
	/// </summary>
	public class UpdatePoller
	{
		private bool m_bDownloadOnDetection = false;
		private int m_nInitialPollInterval = 0;
		private int m_nPollInterval = 0;

		/// <summary>
		/// True to download a detected update at once.
		/// </summary>
		public bool DownloadOnDetection
		{
			get { return m_bDownloadOnDetection; }
			set { m_bDownloadOnDetection = value; }
		}

		/// <summary>
		/// Seconds before the first poll.
		/// </summary>
		public int InitialPollInterval
		{
			get { return m_nInitialPollInterval; }
			set { m_nInitialPollInterval = value; }
		}

		/// <summary>
		/// Seconds between polls.
		/// </summary>
		public int PollInterval
		{
			get { return m_nPollInterval; }
			set { m_nPollInterval = value; }
		}
	}
}
