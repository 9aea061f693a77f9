using System.Threading;
using LicenseServer;

namespace Alrolio.Tests
{
	static class StandIn
	{
		/// <summary>
		/// The licence server stand-in, in this process, opened on no synchronization context, so
		/// that it does not hand its work to the context of a test that waits for its answer.
		/// </summary>
		public static LicenseServerHost Start()
		{
			var context = SynchronizationContext.Current;
			SynchronizationContext.SetSynchronizationContext(null);
			try
			{
				return new LicenseServerHost();
			}
			finally
			{
				SynchronizationContext.SetSynchronizationContext(context);
			}
		}
	}
}
