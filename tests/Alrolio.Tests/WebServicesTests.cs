using System;
using Alrolio.Update.WebServices;
using LicenseServer;
using Xunit;

namespace Alrolio.Tests
{
	public class WebServicesTests
	{
		[Fact]
		public void StatusClientReachesTheStandIn()
		{
			using (StandIn.Start())
			using (var thread = new WinFormsThread())
			{
				var client = new StatusClient();
				Assert.True(client.IsAlive());
				Assert.True(Math.Abs((client.GetServerTime() - DateTime.Now).TotalMinutes) < 1);

				IsAliveCompletedEventArgs completed = null;
				client.IsAliveCompleted += (s, e) => completed = e;
				client.IsAliveAsync();
				thread.PumpUntil(() => completed != null);
				Assert.Null(completed.Error);
				Assert.True(completed.Result);
				client.Close();
			}
		}

		[Fact]
		public void TheStandInRefusesLicencesRefundsAndUpdates()
		{
			using (StandIn.Start())
			{
				var client = new AlrolioClient();
				Assert.Equal(ClientLicenseErrorCode.UnknownSerialNumber, client.GetLicense(new ClientLicenseRequest { LicenseCode = new byte[] { 1 }, ProductUUID = "p" }).ErrorCode);
				var refund = client.RefundLicense(new ClientLicenseRefund { ClientSID = "s" });
				Assert.NotEqual(ClientLicenseErrorCode.Success, refund.ErrorCode);
				Assert.Null(refund.License);
				Assert.False(client.IsUpdateLicensed(new byte[] { 1 }, "p", "1.0"));
				client.Close();
			}
		}

		[Fact]
		public void AsyncCallWithNothingListeningCompletesWithAnError()
		{
			using (var thread = new WinFormsThread())
			{
				var client = new StatusClient();
				IsAliveCompletedEventArgs completed = null;
				client.IsAliveCompleted += (s, e) => completed = e;
				client.IsAliveAsync();
				thread.PumpUntil(() => completed != null);
				Assert.NotNull(completed.Error);
				Assert.ThrowsAny<Exception>(() => completed.Result);
				client.Abort();
			}
		}
	}
}
