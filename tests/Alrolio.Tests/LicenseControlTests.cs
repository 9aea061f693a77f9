/*
 * Tests of EnterLicenseCode, LicenseDialog, DeactivateOnline and LicenseAlrolio, run on a
 * WinFormsThread that pumps messages and counts the message boxes shown. The constructor asserts
 * that the local licence store could be emptied, and Dispose empties it again, so each test starts
 * with no licence file and no registry key. Controls are found by their designer names, so
 * renaming one breaks these tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Alrolio.LicenseControl;
using Alrolio.LicenseControl.Properties;
using Alrolio.Update.WebServices;
using Microsoft.Win32;
using SOLRANO.Licensing;
using SOLRANO.Util;
using Xunit;

namespace Alrolio.Tests
{
	public class LicenseControlTests : IDisposable
	{
		/// <summary>
		/// The licence file sits beside the assembly that contains LicenseAlrolio.
		/// </summary>
		static readonly string LicenseFile = Path.Combine(Path.GetDirectoryName(typeof(LicenseAlrolio).Assembly.Location), Resources.fileNameAlrolioLicense);
		static readonly string LicenseKey = @"Software\SOLRANO\License\" + Resources.alrolioProductGuid;
		/// <summary>
		/// Its MessageBoxes count is how the tests see that an error or a result was shown.
		/// </summary>
		readonly WinFormsThread _thread = new WinFormsThread();

		public LicenseControlTests() { Assert.True(LicenseAlrolio.DeleteLocalLicenseStore()); }

		public void Dispose()
		{
			LicenseAlrolio.DeleteLocalLicenseStore();
			_thread.Dispose();
		}

		static T Find<T>(Control root, string name) where T : Control
		{
			// Searches all nested controls; Single fails if the name is missing or appears twice.
			return (T)root.Controls.Find(name, true).Single();
		}

		static void EnterCode(Control root, string code, string machine)
		{
			Find<MaskedTextBox>(root, "maskedTextBoxLicenseCode").Text = code;
			Find<TextBox>(root, "textBoxCustomPcName").Text = machine;
		}

		[Fact]
		public void AValidCodeRaisesActivationWithCodeAndMachineNameAndAnInvalidOneNothing()
		{
			using (var form = new Form())
			{
				var control = new EnterLicenseCode();
				form.Controls.Add(control);
				ActivateOnlineEventArgs online = null;
				ActivateOfflineEventArgs offline = null;
				control.ActivateOnline += (s, e) => online = e;
				control.ActivateOffline += (s, e) => offline = e;
				form.Show();

				// A freshly generated code that passes the format check.
				var code = ClientLicenseMgmt.GenerateLicenseCode("ALR", 'A');
				EnterCode(control, code, "Workshop PC");
				Find<Button>(control, "buttonActivateOnline").PerformClick();
				Find<Button>(control, "buttonActivateOffline").PerformClick();
				Assert.Equal(code, online.LicenseCode);
				Assert.Equal("Workshop PC", online.ClientCustomName);
				Assert.Equal(code, offline.LicenseCode);
				Assert.Equal("Workshop PC", offline.ClientCustomName);

				online = null;
				// Changes the character at index 26 so the code fails the check; a message box is
				// then shown and no event is raised.
				EnterCode(control, code.Substring(0, 26) + (code[26] == '0' ? '1' : '0'), "Workshop PC");
				// Processes pending messages before the click.
				Application.DoEvents();
				Find<Button>(control, "buttonActivateOnline").PerformClick();
				Assert.Null(online);
				Assert.Equal(1, _thread.MessageBoxes);
			}
		}

		[Fact]
		public void OnlineActivationRefusedByTheServerStoresNothing()
		{
			using (new StandIn())
			using (var dialog = new LicenseDialog())
			{
				dialog.Show();
				EnterCode(dialog, ClientLicenseMgmt.GenerateLicenseCode("ALR", 'A'), "Workshop PC");
				Find<Button>(dialog, "buttonActivateOnline").PerformClick();
				// Waits for the asynchronous reply, which is signalled by the error message box.
				_thread.PumpUntil(() => _thread.MessageBoxes == 1);

				// The dialog stays open after a refusal, and nothing reaches the disk or the
				// registry.
				Assert.True(dialog.Visible);
				Assert.False(File.Exists(LicenseFile));
				Assert.False(LicenseAlrolio.LoadLocal().IsValid());
			}
		}

		[Fact]
		public void OfflineActivationWritesTheRequestAndStoresTheResponseThatLoadLocalStillRefuses()
		{
			using (var dir = new TempDir())
			using (var dialog = new LicenseDialog())
			{
				var code = ClientLicenseMgmt.GenerateLicenseCode("ALR", 'A');
				// Static, so no file dialog is involved.
				LicenseDialog.WriteLicenseRequest(dir.File("request.xml"), code, "Workshop PC");
				var request = SerializationHelper.Deserialize<ClientLicenseRequest>(dir.File("request.xml"));
				// The code is sent as a 256-byte value, not as the typed text.
				Assert.Equal(256, request.LicenseCode.Length);
				Assert.Equal(Environment.MachineName, request.ClientName);
				Assert.Equal("Workshop PC", request.ClientCustomName);
				Assert.Equal(SystemInfo.GetComputerSID(), request.ClientSID);
				Assert.Equal(Resources.alrolioProductGuid, request.ProductUUID);

				// A well-formed licence for this computer, signed with a key that is not the product's.
				var signer = new CryptoService();
				signer.LoadRsaKeys(CryptoService.GenerateRsaKeys());
				var license = new ClientLicense { LicenseCode = code, ProductUUID = Resources.alrolioProductGuid, ClientSID = request.ClientSID, TimeLimitUntil = DateTime.Now.AddYears(1), VersionLimitUntilMajor = 99 };
				var file = LicensingTests.SignedLicenseFile(signer, "pw", Convert.FromBase64String(Resources.alrolioClientLicSaltB64), license);
				SerializationHelper.Serialize(dir.File("response.xml"), new ClientLicenseResponse { License = file.License, LicenseHash = file.LicenseHash, LicenseKey = CryptoService.ConvertToBytes("pw") });

				// ErrorCode keeps its default value, which the OK result below shows is treated as
				// Success.
				dialog.ReadLicenseResponse(dir.File("response.xml"));

				Assert.Equal(DialogResult.OK, dialog.DialogResult);
				Assert.True(File.Exists(LicenseFile));
				Assert.NotNull(Registry.LocalMachine.OpenSubKey(LicenseKey));
				var local = LicenseAlrolio.LoadLocal();
				// Storing succeeds, but LoadLocal does not accept the licence: it is invalid and
				// its time limit counts as reached.
				Assert.False(local.IsValid());
				Assert.True(local.IsTimeLimitReached());

				// Deleting the store removes both the file and the key under the local machine
				// hive.
				Assert.True(LicenseAlrolio.DeleteLocalLicenseStore());
				Assert.False(File.Exists(LicenseFile));
				Assert.Null(Registry.LocalMachine.OpenSubKey(LicenseKey));
			}
		}

		ActivationResultEventArgs Deactivate()
		{
			// Deactivates whatever LoadLocal returns, which here is the evaluation licence because
			// the store was emptied beforehand.
			using (var dialog = new LicenseDialog(LicenseAlrolio.LoadLocal()))
			{
				ActivationResultEventArgs result = null;
				// A second handler next to the dialog's own, so it receives the same result the
				// dialog shows.
				dialog.Controls.OfType<DeactivateOnline>().Single().ActivationComplete += (s, e) => result = e;
				dialog.Show();
				// Waits until the result has arrived and the dialog has closed itself, which it
				// does after success and after failure.
				_thread.PumpUntil(() => result != null && dialog.IsDisposed);
				Assert.Equal(1, _thread.MessageBoxes);
				return result;
			}
		}

		[Fact]
		public void OnlineDeactivationWithoutAValidLicenceReportsACorruptStore()
		{
			using (new StandIn())
			{
				var result = Deactivate();
				Assert.False(result.Success);
				Assert.Equal(Resources.msgDeactivationError, result.Message);
				Assert.Contains("local license store is corrupted", result.Details);
			}
		}

		[Fact]
		public void OnlineDeactivationWithoutAServerFails()
		{
			var result = Deactivate();
			Assert.False(result.Success);
			// Here the failure carries the generic activation error as its message, not the
			// deactivation one.
			Assert.Equal(Resources.msgActivationError, result.Message);
		}

		[Fact]
		public void CancelRaisesCancelAndClosesTheDialog()
		{
			var dialog = new LicenseDialog(LicenseAlrolio.LoadLocal());
			var raised = false;
			dialog.Controls.OfType<DeactivateOnline>().Single().Cancel += (s, e) => raised = true;
			dialog.Show();
			Find<Button>(dialog, "buttonCancel").PerformClick();
			Assert.True(raised);
			// Waits until closing the dialog has disposed it.
			_thread.PumpUntil(() => dialog.IsDisposed);
		}

		[Fact]
		public void WithoutALicenceFileTheLocalLicenceIsTheEvaluation()
		{
			// With the store emptied, LoadLocal returns an evaluation licence: invalid, both
			// limits reached, branch "0" and a default time limit.
			var local = LicenseAlrolio.LoadLocal();
			Assert.False(local.IsValid());
			Assert.True(local.IsTimeLimitReached());
			Assert.True(local.IsVersionLimitReached());
			Assert.Equal("0", local.GetBranchId());
			Assert.Equal(new DateTime(), local.TimeLimitUntil);
			Assert.False(local.IsAdditionalFeatureEnabled("{41371D26-AB3C-4550-92B8-A9C8E892A490}"));
			Assert.StartsWith("--- Evaluation Mode ---", local.ToString());
		}
	}
}
