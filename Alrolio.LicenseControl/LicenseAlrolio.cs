/*
 * Wraps a client license built from a signed license file plus a machine-encrypted key in the
 * registry, and answers validity, time, version and feature checks against it. LoadLocal builds
 * the instance. It returns one holding no license when the file or key is missing or the signature
 * fails, and the checks then give their unlicensed answers. SaveLocal writes the file and registry
 * value that LoadLocal later reads, and DeleteLocalLicenseStore removes both. The request and
 * refund builders RSA-encrypt the license code and activation hash for the web service, and a
 * per-user registry value records the last passing time check.
 */
using Alrolio.LicenseControl.Properties;
using Alrolio.Update.WebServices;
using SOLRANO.Licensing;
using SOLRANO.Util;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Alrolio.LicenseControl
{
	public class LicenseAlrolio
	{
		/// <summary>
		/// Null means there is no usable local license, and each check treats that as unlicensed.
		/// </summary>
		ClientLicense _clientLicense;

		#region ctor
		/// <summary>
		/// Private, so instances come only from LoadLocal.
		/// </summary>
		LicenseAlrolio(ClientLicense license)
		{
			_clientLicense = license;
		}
		#endregion

		#region public methods
		/// <summary>
		/// Valid only when the license names this product and the computer SID of the current
		/// machine, so a license file copied to another machine fails here.
		/// </summary>
		public bool IsValid()
		{
			if (_clientLicense == null)
				return false;
			if (_clientLicense.ProductUUID != Resources.alrolioProductGuid)
				return false;
			if (_clientLicense.ClientSID != SystemInfo.GetComputerSID())
				return false;
			return true;
		}

		/// <summary>
		/// Reached when the license is invalid or expired, or when a stored stamp lies more than
		/// two hours past the current clock. Example: the last validation is stored at 14:00 and
		/// the clock now reads 11:00; 11:00 plus two hours is 13:00, which is before 14:00, so the
		/// limit counts as reached. Otherwise the current time is stored as the new stamp, so each
		/// passing check moves it forward.
		/// </summary>
		public bool IsTimeLimitReached()
		{
			if (!this.IsValid())
				return true;
			if (_clientLicense.TimeLimitUntil <= DateTime.Now)
				return true;
			else if (_clientLicense.LicenseActivationDate > DateTime.Now.AddHours(2))
				return true;
			else if (LastTimeLimitValidation > DateTime.Now.AddHours(2))
				return true;
			else
			{
				LastTimeLimitValidation = DateTime.Now;
				return false;
			}
		}

		/// <summary>
		/// Returns a default DateTime for an invalid license.
		/// </summary>
		public DateTime TimeLimitUntil
		{
			get
			{
				if (!this.IsValid())
					return new DateTime();
				return _clientLicense.TimeLimitUntil;
			}
		}

		public bool IsAdditionalFeatureEnabled(string UUID)
		{
			if (!this.IsValid())
				return false;
			if (_clientLicense.AdditionalFeatureUUIDs == null)
				return false;
			// Feature UUIDs are matched ignoring case, using the invariant culture.
			return _clientLicense.AdditionalFeatureUUIDs.Contains(UUID, StringComparer.InvariantCultureIgnoreCase);
		}

		public bool IsVersionLimitReached()
		{
			if (!this.IsValid())
				return true;
			// GetCallingAssembly yields the assembly that called this method, so the result
			// depends on which assembly makes the call.
			Version currentVersion = Assembly.GetCallingAssembly().GetName().Version;
			Version expVersion = new Version(_clientLicense.VersionLimitUntilMajor, _clientLicense.VersionLimitUntilMinor, _clientLicense.VersionLimitUntilBuild, _clientLicense.VersionLimitUntilBranch);
			if (currentVersion <= expVersion)
				return false;
			else
				return true;
		}

		/// <summary>
		/// The branch is the fourth component of the version limit, and "0" is returned for invalid
		/// licenses.
		/// </summary>
		public string GetBranchId()
		{
			if (!this.IsValid())
				return "0";
			else
				return _clientLicense.VersionLimitUntilBranch.ToString();
		}
		#endregion

		#region internal properties
		internal string LicenseCode 
		{ 
			get 
			{
				if (_clientLicense == null)
					return null;
				else
					return _clientLicense.LicenseCode;  
			} 
		}

		/// <summary>
		/// Unlike LicenseCode, this returns the code RSA-encrypted with the product's public key.
		/// </summary>
		public byte[] LicenseCodeBytes
		{
			get 
			{
				if (_clientLicense == null)
					return null;

				string licenseCodePlain = _clientLicense.LicenseCode;
				CryptoService crypto = new CryptoService(Resources.alrolioRsaPublicKey);
				return crypto.EncryptRsa(CryptoService.ConvertToBytes(licenseCodePlain));
			}
		}

		internal string ClientCustomName 
		{
			get 
			{
				if (_clientLicense == null)
					return null;
				else
					return _clientLicense.ClientCustomName;  
			} 
		}
		#endregion

		#region private properties
		private string LicenseActivationHash
		{
			get 
			{
				if (_clientLicense == null)
					return null;
				else
					return _clientLicense.LicenseActivationHash; 
			}
		}
		#endregion

		#region internal methods
		/// <summary>
		/// Returns null for an invalid license, and DeactivateOnline reports that as a corrupt
		/// store. The SID is sent as is, while the code and activation hash are each encrypted with
		/// the public key.
		/// </summary>
		internal ClientLicenseRefund GenerateLicenseRefund()
		{
			if (!IsValid())
				return null;
			CryptoService crypto = new CryptoService(Resources.alrolioRsaPublicKey);
			ClientLicenseRefund licenseRefund = new ClientLicenseRefund();
			licenseRefund.ClientSID = _clientLicense.ClientSID;
			licenseRefund.LicenseCode = crypto.EncryptRsa(CryptoService.ConvertToBytes(_clientLicense.LicenseCode));
			licenseRefund.LicenseActivationHash = crypto.EncryptRsa(CryptoService.ConvertToBytes(_clientLicense.LicenseActivationHash));

			return licenseRefund;
		}
		#endregion

		#region public overridden methods
		public override string ToString()
		{
			if (_clientLicense == null)
				return "--- Evaluation Mode ---" + Environment.NewLine + Environment.NewLine + "No activated license was found!";
			StringBuilder builder = new StringBuilder();
			// Keeps the first 16 characters of the code and masks the rest.
			builder.AppendLine("License code: " + _clientLicense.LicenseCode.Remove(16) + "xxxxx-xxxxx");
			builder.AppendLine("Licensee: " + _clientLicense.Licensee);
			builder.AppendLine("Machine identifier: " + _clientLicense.ClientCustomName);
			// A default activation date is shown as empty.
			builder.AppendLine("Last activation: " + ((_clientLicense.LicenseActivationDate != default(DateTime)) ? _clientLicense.LicenseActivationDate.ToString() : String.Empty));
			if (_clientLicense.TimeLimitUntil != default(DateTime))
				builder.AppendLine("Valid until date: " + _clientLicense.TimeLimitUntil.ToShortDateString());
			if (_clientLicense.VersionLimitUntilMajor != 0)
				builder.AppendLine("Valid until version: " + String.Format("{0}.{1}.{2}", _clientLicense.VersionLimitUntilMajor, _clientLicense.VersionLimitUntilMinor, _clientLicense.VersionLimitUntilBuild));
			if (this.IsAdditionalFeatureEnabled("{41371D26-AB3C-4550-92B8-A9C8E892A490}"))
				builder.AppendLine("Enabled feature: Rinntech data exchange");

			return builder.ToString();
		}
		#endregion

		#region public static methods
		public static LicenseAlrolio LoadLocal()
		{
			// The license file is looked up next to the assembly that calls this method.
			FileInfo location = new FileInfo(Assembly.GetCallingAssembly().Location);
			string localFile = Path.Combine(location.DirectoryName, Resources.fileNameAlrolioLicense);
			if (!File.Exists(localFile))
				return new LicenseAlrolio(null);

			ClientLicenseFile licenseFile = null;
			RegistryKey key = null;
			// Any failure while loading the file or opening the key is swallowed, and the check
			// after this block turns it into an unlicensed instance.
			try
			{
				licenseFile = ClientLicenseFile.Load(localFile);
				key = Registry.LocalMachine.OpenSubKey("Software\\SOLRANO\\License\\" + Resources.alrolioProductGuid, false);
			}
			catch (Exception)
			{
			}
			// A file whose signature does not verify against the public key is treated the same as
			// a missing file.
			if (licenseFile == null || key == null || !licenseFile.IsSignatureValid(Resources.alrolioRsaPublicKey))
				return new LicenseAlrolio(null);
			// read license from registry
			byte[] data = key.GetValue("KData") as byte[];
			// The registry data is decrypted with the machine-bound key. The resulting string and
			// a second salt are then passed to the file to produce the client license.
			CryptoService crypto = new CryptoService(Convert.FromBase64String(Resources.alrolioLocalClientLicSaltB64));
			byte[] raw = crypto.DecryptWithMashineKey(data);
			return new LicenseAlrolio(licenseFile.GetClientLicense(CryptoService.ConvertToString(raw), Convert.FromBase64String(Resources.alrolioClientLicSaltB64))); ;
		}

		/// <summary>
		/// Returns false if any step throws. A missing file or a missing registry tree still counts
		/// as success. The file is deleted before the registry tree, so a failure in between can
		/// leave only the registry entry.
		/// </summary>
		internal static bool DeleteLocalLicenseStore()
		{
			try
			{
				FileInfo location = new FileInfo(Assembly.GetCallingAssembly().Location);
				string localFile = Path.Combine(location.DirectoryName, Resources.fileNameAlrolioLicense);
				// delete license file
				if (File.Exists(localFile))
					File.Delete(localFile);

				// delete clientLicense from registry
				RegistryKey rootKey = null;
				// open registry tree
				rootKey = Registry.LocalMachine.OpenSubKey("Software\\SOLRANO\\License\\", true);
				if (rootKey != null)
					rootKey.DeleteSubKeyTree(Resources.alrolioProductGuid, false);
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region internal static methods
		/// <summary>
		/// Writes what LoadLocal reads: the license and its hash go to a file next to the calling
		/// assembly, and the key goes under LocalMachine, encrypted with the machine key.
		/// Afterwards the time stamp is reset to now.
		/// </summary>
		internal static void SaveLocal(byte[] license, byte[] licenseHash, byte[] licenseKey)
		{
			ClientLicenseFile clientLicenseFile = new ClientLicenseFile();
			clientLicenseFile.License = license;
			clientLicenseFile.LicenseHash = licenseHash;
			FileInfo location = new FileInfo(Assembly.GetCallingAssembly().Location);
			string localFile = Path.Combine(location.DirectoryName, Resources.fileNameAlrolioLicense);
			clientLicenseFile.Save(localFile);
			// write licenseKey to registry
			RegistryKey key = Registry.LocalMachine.CreateSubKey("Software\\SOLRANO\\License\\" + Resources.alrolioProductGuid);
			CryptoService crypto = new CryptoService(Convert.FromBase64String(Resources.alrolioLocalClientLicSaltB64));
			key.SetValue("KData", crypto.EncryptWithMashineKey(licenseKey));

			// save time limit validation
			LicenseAlrolio.LastTimeLimitValidation = DateTime.Now;
		}

		/// <summary>
		/// Throws for a null or empty code. Gathers the machine identity and product id, and adds
		/// the product version when the main program file exists beside the calling assembly.
		/// </summary>
		internal static ClientLicenseRequest GenerateLicenseRequest(string licenseCode, string clientCustomName)
		{
			if (String.IsNullOrEmpty(licenseCode))
				throw new ArgumentNullException("licenseCode");
			ClientLicenseRequest licenseRequest = new ClientLicenseRequest();
			CryptoService crypto = new CryptoService(Resources.alrolioRsaPublicKey);
			licenseRequest.LicenseCode = crypto.EncryptRsa(CryptoService.ConvertToBytes(licenseCode));
			licenseRequest.ClientCurrentTime = DateTime.Now;
			licenseRequest.ClientCustomName = clientCustomName;
			licenseRequest.ClientMACAdresses = SystemInfo.GetMACAdresses();
			licenseRequest.ClientName = SystemInfo.GetMachineName();
			licenseRequest.ClientOsVersionString = SystemInfo.GetMachineOSVersionString();
			licenseRequest.ClientSID = SystemInfo.GetComputerSID();
			licenseRequest.ProductUUID = Resources.alrolioProductGuid;
			
			// get version information
			FileInfo location = new FileInfo(Assembly.GetCallingAssembly().Location);
			string filename = Path.Combine(location.DirectoryName, Resources.fileNameAlrolio);
			if (File.Exists(filename))
			{
				FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(filename);
				licenseRequest.ProductVersion = versionInfo.ProductVersion;
			}

			// If a valid license already exists locally, its activation hash is sent as well,
			// encrypted the same way as the code.
			LicenseAlrolio localLicense = LicenseAlrolio.LoadLocal();
			if(localLicense != null && localLicense.IsValid())
				licenseRequest.LicenseActivationHash = crypto.EncryptRsa(CryptoService.ConvertToBytes(localLicense.LicenseActivationHash));
			
			return licenseRequest;
		}
		#endregion

		#region internal static properties
		/// <summary>
		/// Stored under CurrentUser, unlike the license key under LocalMachine, and encrypted with
		/// the machine key. Returns a default DateTime when the key is missing or the value cannot
		/// be read or parsed. That value is never later than now plus two hours, so an unreadable
		/// stamp does not by itself make IsTimeLimitReached return true.
		/// </summary>
		internal static DateTime LastTimeLimitValidation
		{
			get
			{
				RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\SOLRANO\\License\\" + Resources.alrolioProductGuid);
				DateTime lastValidation;
				if (key == null)
				{
					return lastValidation = new DateTime();
				}
				else
				{
					try
					{
						CryptoService crypto = new CryptoService(Convert.FromBase64String(Resources.alrolioLocalClientLicSaltB64));
						byte[] data = key.GetValue("DData") as byte[];
						lastValidation = DateTime.FromBinary(Int64.Parse(CryptoService.ConvertToString(crypto.DecryptWithMashineKey(data))));
					}
					catch (Exception)
					{
						lastValidation = new DateTime();
					}
					return lastValidation;
				}
			}
			set
			{
				RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\SOLRANO\\License\\" + Resources.alrolioProductGuid);
				CryptoService crypto = new CryptoService(Convert.FromBase64String(Resources.alrolioLocalClientLicSaltB64));
				// Stored as the decimal text of DateTime.ToBinary, which keeps the Kind. The
				// getter turns that text back into a date with Int64.Parse and FromBinary.
				key.SetValue("DData", crypto.EncryptWithMashineKey(CryptoService.ConvertToBytes(value.ToBinary().ToString())));
			}
		}
		#endregion
	}
}
