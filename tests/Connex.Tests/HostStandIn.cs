using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace Connex.Tests
{
	/// <summary>
	/// Runs the host stand-in (stubs/HostServer, built with the tests) on a free local port with a
	/// data folder of its own, from its shipped seed data.
	/// </summary>
	public sealed class HostStandIn : IDisposable
	{
		private Process m_Process;

		public HostStandIn()
		{
			string sExe = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(HostStandIn).Assembly.Location),
				"../../../../../stubs/HostServer/bin/Debug/net48/HostServer.exe"));
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int nPort = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			DataFolder = Path.Combine(Path.GetTempPath(), "connex-host-" + Guid.NewGuid().ToString("N"));
			ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + sExe + "\" " + nPort + " \"" + DataFolder + "\"");
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			m_Process = Process.Start(start);
			// The stand-in writes one line once it listens.
			Assert.NotNull(m_Process.StandardOutput.ReadLine());
			Url = "http://localhost:" + nPort + "/";
		}

		public string Url { get; private set; }
		public string DataFolder { get; private set; }

		public void Dispose()
		{
			if (!m_Process.HasExited)
			{
				m_Process.Kill();
			}
			m_Process.WaitForExit();
			m_Process.Dispose();
			try { Directory.Delete(DataFolder, true); } catch { }
		}
	}
}
