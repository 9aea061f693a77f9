using System;
using System.Diagnostics;
using LicenseServer;

namespace Alrolio.Tests
{
	/// <summary>
	/// The licence server stand-in, run as its own Mono process with its own .config for the time
	/// of a test.
	/// </summary>
	sealed class StandIn : IDisposable
	{
		readonly Process _server = Process.Start(new ProcessStartInfo("mono", "\"" + typeof(LicenseServerHost).Assembly.Location + "\"")
		{
			UseShellExecute = false,
			RedirectStandardOutput = true
		});

		/// <summary>Returns once the stand-in says that it listens.</summary>
		public StandIn()
		{
			_server.StandardOutput.ReadLine();
		}

		public void Dispose()
		{
			_server.Kill();
			_server.WaitForExit();
		}
	}
}
