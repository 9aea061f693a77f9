/*
 * Event payloads passed from the licence controls to LicenseDialog: the code and machine name for
 * either activation route, and the outcome of a deactivation. Every property is set once in a
 * constructor and is read-only afterwards.
 */
using System;

namespace Alrolio.LicenseControl
{
	/// <summary>
	/// A licence code that passed the format check, and the machine identifier typed beside it.
	/// </summary>
	public class ActivateOnlineEventArgs : EventArgs
	{
		public ActivateOnlineEventArgs(string licenseCode, string clientCustomName)
		{
			LicenseCode = licenseCode;
			ClientCustomName = clientCustomName;
		}

		public string LicenseCode { get; private set; }
		public string ClientCustomName { get; private set; }
	}

	/// <summary>
	/// Carries the same data as the online arguments; the separate type tells the two activation
	/// events apart.
	/// </summary>
	public class ActivateOfflineEventArgs : ActivateOnlineEventArgs
	{
		public ActivateOfflineEventArgs(string licenseCode, string clientCustomName)
			: base(licenseCode, clientCustomName)
		{
		}
	}

	/// <summary>
	/// In LicenseDialog, Success picks the message box icon and the OK result, and Message and
	/// Details are shown separated by a blank line.
	/// </summary>
	public class ActivationResultEventArgs : EventArgs
	{
		public ActivationResultEventArgs(bool success, string message, string details)
		{
			Success = success;
			Message = message;
			Details = details;
		}

		public bool Success { get; private set; }
		public string Message { get; private set; }
		public string Details { get; private set; }
	}
}
