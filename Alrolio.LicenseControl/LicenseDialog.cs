/*
 * Runs licence activation and online deactivation in a fixed-size dialog that hosts one user
 * control. Activation starts from the entry control's events. Online, it sends a request built by
 * LicenseAlrolio.GenerateLicenseRequest through an AlrolioClient created on first use and handles
 * the reply in the completion event. Offline, it writes that same request to a file and reads a
 * response file back. Both routes end in StoreLicense, which saves only a successful response and
 * closes with OK. Deactivation shows the result the control reports, then closes whether it
 * succeeded or not, setting OK only on success.
 */
using System;
using System.Windows.Forms;
using Alrolio.LicenseControl.Properties;
using Alrolio.Update.WebServices;
using SOLRANO.Util;

namespace Alrolio.LicenseControl
{
	/// <summary>
	/// Hosts EnterLicenseCode for activation, or DeactivateOnline for deactivation, and acts on
	/// their events. A licence the server grants is stored through LicenseAlrolio.SaveLocal.
	/// </summary>
	public class LicenseDialog : Form
	{
		/// <summary>
		/// Created on the first online activation and then reused, so the completion handler is
		/// attached only once however often the user retries.
		/// </summary>
		AlrolioClient _wsAlrolio;

		#region ctor
		/// <summary>
		/// Activation: online through the licence service, or offline through a request file for
		/// the support team and the response file they send back.
		/// </summary>
		public LicenseDialog()
		{
			EnterLicenseCode enterLicenseCode = new EnterLicenseCode();
			enterLicenseCode.ActivateOnline += enterLicenseCode_ActivateOnline;
			enterLicenseCode.ActivateOffline += enterLicenseCode_ActivateOffline;
			// Closes without setting DialogResult, so a caller can tell this apart from a stored
			// licence, which sets OK.
			enterLicenseCode.Cancel += (sender, e) => Close();
			Host(enterLicenseCode);
		}

		/// <summary>
		/// Online deactivation of the given local licence.
		/// </summary>
		public LicenseDialog(LicenseAlrolio licenseAlrolio)
		{
			DeactivateOnline deactivateOnline = new DeactivateOnline();
			deactivateOnline.LicenseAlrolio = licenseAlrolio;
			deactivateOnline.ActivationComplete += deactivateOnline_ActivationComplete;
			deactivateOnline.Cancel += (sender, e) => Close();
			Host(deactivateOnline);
		}
		#endregion

		#region internal methods
		/// <summary>
		/// Static, so a request file can be written without a dialog instance; it holds the same
		/// request the online route sends.
		/// </summary>
		internal static void WriteLicenseRequest(string file, string licenseCode, string clientCustomName)
		{
			SerializationHelper.Serialize(file, LicenseAlrolio.GenerateLicenseRequest(licenseCode, clientCustomName));
		}

		/// <summary>
		/// Routes a response file through StoreLicense, just like an online reply, so an error code
		/// in the file is shown and nothing is stored.
		/// </summary>
		internal void ReadLicenseResponse(string file)
		{
			StoreLicense(SerializationHelper.Deserialize<ClientLicenseResponse>(file));
		}
		#endregion

		#region private methods
		/// <summary>
		/// Sets the client area to the control's design size before docking it, so the dialog opens
		/// exactly as large as the control; resizing, maximizing and minimizing are all turned off.
		/// </summary>
		void Host(UserControl control)
		{
			Text = Resources.appTitle;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = control.Size;
			control.Dock = DockStyle.Fill;
			Controls.Add(control);
		}

		/// <summary>
		/// Only a response with Success is stored; the dialog then closes with OK. Anything else
		/// stores nothing and leaves the dialog open.
		/// </summary>
		void StoreLicense(ClientLicenseResponse response)
		{
			if (response.ErrorCode != ClientLicenseErrorCode.Success)
			{
				// The enum member's name becomes the detail line below the generic activation
				// error text.
				ShowActivationError(response.ErrorCode.ToString());
				return;
			}
			LicenseAlrolio.SaveLocal(response.License, response.LicenseHash, response.LicenseKey);
			MessageBox.Show("The ALROLIO license was activated.", Resources.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
			// DialogResult is set before Close so that a ShowDialog caller sees OK only when a
			// licence was actually saved.
			DialogResult = DialogResult.OK;
			Close();
		}

		void ShowActivationError(string reason)
		{
			MessageBox.Show(Resources.msgActivationError + Environment.NewLine + Environment.NewLine + reason, Resources.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		#endregion

		#region event handlers
		void enterLicenseCode_ActivateOnline(object sender, ActivateOnlineEventArgs e)
		{
			if (_wsAlrolio == null)
			{
				_wsAlrolio = new AlrolioClient();
				_wsAlrolio.GetLicenseCompleted += wsAlrolio_GetLicenseCompleted;
			}
			// Asynchronous: the reply arrives later in wsAlrolio_GetLicenseCompleted, and the
			// dialog stays usable meanwhile.
			_wsAlrolio.GetLicenseAsync(LicenseAlrolio.GenerateLicenseRequest(e.LicenseCode, e.ClientCustomName));
		}

		void wsAlrolio_GetLicenseCompleted(object sender, GetLicenseCompletedEventArgs e)
		{
			// Reading e.Result while Error is set would rethrow the exception, so a transport
			// failure is shown from its message instead.
			if (e.Error != null)
				ShowActivationError(e.Error.Message);
			else
				StoreLicense(e.Result);
		}

		void enterLicenseCode_ActivateOffline(object sender, ActivateOfflineEventArgs e)
		{
			using (SaveFileDialog saveRequest = new SaveFileDialog())
			{
				saveRequest.Title = "Save the license request for your ALROLIO support team";
				saveRequest.Filter = "License request (*.xml)|*.xml";
				saveRequest.FileName = "LicenseRequest.xml";
				// Cancelling the save stops here, so the user is never asked for a response
				// without a request having been written.
				if (saveRequest.ShowDialog(this) != DialogResult.OK)
					return;
				WriteLicenseRequest(saveRequest.FileName, e.LicenseCode, e.ClientCustomName);
			}
			using (OpenFileDialog openResponse = new OpenFileDialog())
			{
				openResponse.Title = "Open the license response of your ALROLIO support team";
				openResponse.Filter = "License response (*.xml)|*.xml";
				// Cancelling the open leaves the dialog open with nothing stored; the request file
				// already written stays on disk.
				if (openResponse.ShowDialog(this) == DialogResult.OK)
					ReadLicenseResponse(openResponse.FileName);
			}
		}

		void deactivateOnline_ActivationComplete(object sender, ActivationResultEventArgs e)
		{
			MessageBox.Show(e.Message + Environment.NewLine + Environment.NewLine + e.Details, Resources.appTitle, MessageBoxButtons.OK, e.Success ? MessageBoxIcon.Information : MessageBoxIcon.Error);
			// The dialog closes after either outcome; only success returns OK.
			if (e.Success)
				DialogResult = DialogResult.OK;
			Close();
		}
		#endregion
	}
}
