using System;
using System.Threading.Tasks;
using Alrolio.Update.WebServices;
using Xunit;

namespace Alrolio.Tests
{
	public class WebServicesTests
	{
		/// <summary>
		/// A plain call to a fresh stand-in. Under Mono such a call sometimes waits for ever unless
		/// the test thread, which runs the WinForms message loop, goes on pumping: so the call
		/// runs on another thread meanwhile.
		/// </summary>
		static T Answer<T>(Func<T> call)
		{
			using (new StandIn())
			using (var thread = new WinFormsThread())
			{
				var answer = Task.Run(call);
				thread.PumpUntil(() => answer.IsCompleted);
				return answer.Result;
			}
		}

		/// <summary>IsAliveAsync, and its Completed event on the WinForms loop.</summary>
		static IsAliveCompletedEventArgs IsAliveAsync()
		{
			using (var thread = new WinFormsThread())
			{
				IsAliveCompletedEventArgs completed = null;
				var client = new StatusClient();
				client.IsAliveCompleted += (s, e) => completed = e;
				client.IsAliveAsync();
				thread.PumpUntil(() => completed != null);
				return completed;
			}
		}

		[Fact]
		public void StatusClientReachesTheStandIn()
		{
			Assert.True(Answer(() => new StatusClient().IsAlive()));
			Assert.True(Math.Abs((Answer(() => new StatusClient().GetServerTime()) - DateTime.Now).TotalMinutes) < 1);

			using (new StandIn())
			{
				var completed = IsAliveAsync();
				Assert.Null(completed.Error);
				Assert.True(completed.Result);
			}
		}

		[Fact]
		public void TheStandInRefusesLicencesRefundsAndUpdates()
		{
			Assert.Equal(ClientLicenseErrorCode.UnknownSerialNumber, Answer(() => new AlrolioClient().GetLicense(new ClientLicenseRequest { LicenseCode = new byte[] { 1 }, ProductUUID = "p" })).ErrorCode);
			var refund = Answer(() => new AlrolioClient().RefundLicense(new ClientLicenseRefund { ClientSID = "s" }));
			Assert.NotEqual(ClientLicenseErrorCode.Success, refund.ErrorCode);
			Assert.Null(refund.License);
			Assert.False(Answer(() => new AlrolioClient().IsUpdateLicensed(new byte[] { 1 }, "p", "1.0")));
		}

		[Fact]
		public void AsyncCallWithNothingListeningCompletesWithAnError()
		{
			var completed = IsAliveAsync();
			Assert.NotNull(completed.Error);
			Assert.ThrowsAny<Exception>(() => completed.Result);
		}
	}
}
