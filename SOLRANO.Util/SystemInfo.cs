using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Principal;

namespace SOLRANO.Util
{
	/// <summary>
	/// Identity of this computer, as a licence request carries it.
	/// </summary>
	public static class SystemInfo
	{
		/// <summary>
		/// The machine SID on Windows (the domain part of the user's SID). Where the system has no
		/// Windows SID, the machine identifier of /etc/machine-id serves.
		/// </summary>
		public static string GetComputerSID()
		{
			try
			{
				var sid = WindowsIdentity.GetCurrent().User;
				return (sid.AccountDomainSid ?? sid).Value;
			}
			catch (Exception ex) when (ex is NotImplementedException || ex is PlatformNotSupportedException)
			{
				return File.ReadAllText("/etc/machine-id").Trim();
			}
		}

		/// <summary>
		/// The physical addresses of all network adapters that have one, separated by ';'.
		/// </summary>
		public static string GetMACAdresses()
		{
			return String.Join(";", NetworkInterface.GetAllNetworkInterfaces()
				.Select(nic => nic.GetPhysicalAddress().ToString())
				.Where(mac => !String.IsNullOrEmpty(mac) && mac.Trim('0').Length > 0));
		}

		public static string GetMachineName()
		{
			return Environment.MachineName;
		}

		public static string GetMachineOSVersionString()
		{
			return Environment.OSVersion.VersionString;
		}
	}
}
