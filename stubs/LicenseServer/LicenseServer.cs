// Stand-in for the licence server, which cannot be had here. It hosts the status and licence
// contracts of Alrolio.Update.WebServices on this machine, at the addresses its .config names.
// It is alive and tells its own time, but it grants nothing: every licence and refund request
// is refused, and no update is licensed.
using System;
using System.ServiceModel;
using System.Threading;
using Alrolio.Update.WebServices;

namespace LicenseServer
{
	[ServiceContract(Name = "IStatus", Namespace = "http://tempuri.org/")]
	public interface IStatusService
	{
		[OperationContract]
		bool IsAlive();

		[OperationContract]
		DateTime GetServerTime();
	}

	[ServiceContract(Name = "IAlrolio", Namespace = "http://tempuri.org/")]
	public interface IAlrolioService
	{
		[OperationContract]
		ClientLicenseResponse GetLicense(ClientLicenseRequest clr);

		[OperationContract]
		ClientLicenseResponse RefundLicense(ClientLicenseRefund clf);

		[OperationContract]
		bool IsUpdateLicensed(byte[] licenseCode, string productUUID, string productVersion);
	}

	public class StatusService : IStatusService
	{
		public bool IsAlive() { return true; }

		public DateTime GetServerTime() { return DateTime.Now; }
	}

	public class AlrolioService : IAlrolioService
	{
		public ClientLicenseResponse GetLicense(ClientLicenseRequest clr)
		{
			return new ClientLicenseResponse { ErrorCode = ClientLicenseErrorCode.UnknownSerialNumber };
		}

		public ClientLicenseResponse RefundLicense(ClientLicenseRefund clf)
		{
			return new ClientLicenseResponse { ErrorCode = ClientLicenseErrorCode.UnknownSerialNumber };
		}

		public bool IsUpdateLicensed(byte[] licenseCode, string productUUID, string productVersion) { return false; }
	}

	/// <summary>Both services, open from construction until Dispose.</summary>
	public sealed class LicenseServerHost : IDisposable
	{
		readonly ServiceHost _status = new ServiceHost(typeof(StatusService));
		readonly ServiceHost _alrolio = new ServiceHost(typeof(AlrolioService));

		public LicenseServerHost()
		{
			_status.Open();
			_alrolio.Open();
		}

		public void Dispose()
		{
			_status.Close();
			_alrolio.Close();
		}
	}

	static class Program
	{
		static void Main()
		{
			using (new LicenseServerHost())
			{
				Console.WriteLine("Licence server stand-in listening; stop it with Ctrl+C.");
				Thread.Sleep(Timeout.Infinite);
			}
		}
	}
}
