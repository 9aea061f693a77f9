/*
 * A user control that runs the online deactivation of the local license and reports the outcome to
 * its host through two events. Both web service clients are created with the control, and the
 * constructor wires their completion handlers, so each asynchronous call comes back to the
 * matching handler. Success and every failure are reported through ActivationComplete with a
 * message pair, while in this file Cancel is raised only from the Cancel button. The license
 * property has to be assigned by the host before the control loads.
 */
using Alrolio.LicenseControl.Properties;
using Alrolio.Update.WebServices;
using System;
using System.Windows.Forms;

namespace Alrolio.LicenseControl
{
	partial class DeactivateOnline : UserControl
	{
		/// <summary>
		/// Set once the user cancels, so that the completion handlers drop errors from the aborted
		/// calls instead of reporting them as a failed result.
		/// </summary>
		bool _usrCancel;

		LicenseAlrolio _licenseAlrolio;
		/// <summary>
		/// Both clients live as long as the control, and the Cancel button aborts them.
		/// </summary>
		StatusClient _wsStatus = new StatusClient();
		AlrolioClient _wsAlrolio = new AlrolioClient();

		#region ctor
		internal DeactivateOnline()
		{
			InitializeComponent();
			_wsStatus.IsAliveCompleted += wsStatus_IsAliveCompleted;
			_wsAlrolio.RefundLicenseCompleted += wsAlrolio_RefundLicenseCompleted;
		}
		#endregion

		#region events
		internal event EventHandler Cancel;
		internal event EventHandler<ActivationResultEventArgs> ActivationComplete;
		#endregion

		#region properties
		public LicenseAlrolio LicenseAlrolio
		{
			get { return _licenseAlrolio; }
			set { _licenseAlrolio = value; }
		}
		#endregion

		#region protected methods
		/// <summary>
		/// Copies the delegate to a local first, so that a handler removed between the null check
		/// and the call does not cause a null invocation.
		/// </summary>
		protected virtual void OnRaiseActivationComplete(ActivationResultEventArgs e)
		{
			EventHandler<ActivationResultEventArgs> handler = this.ActivationComplete;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void OnRaiseCancel(EventArgs e)
		{
			EventHandler handler = this.Cancel;
			if (handler != null)
			{
				handler(this, e);
			}
		}
		#endregion

		#region event handlers
		/// <summary>
		/// LicenseAlrolio must be set before the control loads. The steps run in a chain: reachability
		/// check, then server refund, then local deletion. Each step starts from the previous
		/// step's completion handler.
		/// </summary>
		void DeactivateOnline_Load(object sender, EventArgs e)
		{
			labelCurrentStep.Text = "Checking network connectivity";
			_wsStatus.IsAliveAsync();
		}

		/// <summary>
		/// Only a true answer moves on to the refund step. A false answer and a transport error
		/// both end the flow with a failure result. A missing or invalid license is reported as a
		/// corrupt local store, and the server is never called in that case.
		/// </summary>
		void wsStatus_IsAliveCompleted(object sender, IsAliveCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				if (!_usrCancel)
					OnRaiseActivationComplete(new ActivationResultEventArgs(false, Resources.msgActivationError, e.Error.Message));
			}
			else
			{
				if (e.Result == true)
				{
					labelCurrentStep.Text = "Deactivating ALROLIO license online";
					// Lets the label repaint before the refund request is built on the UI thread.
					Application.DoEvents();

					// refund the license
					if (LicenseAlrolio == null)
					{
						OnRaiseActivationComplete(new ActivationResultEventArgs(false, Resources.msgDeactivationError, "Your local license store is corrupted.\n\nPlease contact your ALROLIO support team."));
					}
					else
					{
						ClientLicenseRefund clientLicense = LicenseAlrolio.GenerateLicenseRefund();
						// Null here means the license failed its validity check for product or
						// machine.
						if (clientLicense == null)
							OnRaiseActivationComplete(new ActivationResultEventArgs(false, Resources.msgDeactivationError, "Your local license store is corrupted.\n\nPlease contact your ALROLIO support team."));
						else
							_wsAlrolio.RefundLicenseAsync(clientLicense);
					}
				}
				else
				{
					OnRaiseActivationComplete(new ActivationResultEventArgs(false, Resources.msgDeactivationError, Resources.msgWebServiceNotAvailable));
				}
			}
		}

		/// <summary>
		/// Only a Success error code from the server leads to deleting the local store. Any other
		/// code is reported as a refusal, and the local files are left untouched.
		/// </summary>
		void wsAlrolio_RefundLicenseCompleted(object sender, RefundLicenseCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				if (!_usrCancel)
					OnRaiseActivationComplete(new ActivationResultEventArgs(false, Resources.msgDeactivationError, e.Error.Message));
			}
			else
			{
				if (e.Result.ErrorCode == ClientLicenseErrorCode.Success)
				{
					labelCurrentStep.Text = "Delete local ALROLIO license";
					Application.DoEvents();
					// Deletion runs only after the server has confirmed the refund, so a failed or
					// refused refund leaves the local license in place.
					LicenseAlrolio.DeleteLocalLicenseStore();
					OnRaiseActivationComplete(new ActivationResultEventArgs(true, Resources.msgDeactivationSuccess, "Please restart ALROLIO to finish deactivation!"));
				}
				else
				{
					OnRaiseActivationComplete(new ActivationResultEventArgs(false, Resources.msgDeactivationError, "You are not allowed to deactivate this mashine.\n\nPlease contact your ALROLIO support team."));
				}
			}
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			// The flag is set before aborting, so any completion that the abort triggers already
			// sees it.
			_usrCancel = true;
			_wsStatus.Abort();
			_wsAlrolio.Abort();
			OnRaiseCancel(e);
		}
		#endregion
	}
}
