/*
 * Tests for the licensing library: licence-code generation and checking, password-based symmetric
 * encryption, RSA signing and encryption, machine-key protection, MD5 checks and random serials.
 * The last test builds a signed, encrypted licence file with the same steps a licence server would
 * use, saves and reloads it, and then opens it.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using SOLRANO.Licensing;
using Xunit;

namespace Alrolio.Tests
{
	public class LicensingTests
	{
		/// <summary>
		/// A fixed salt, so that every CryptoService built with it for encryption and decryption
		/// uses the same salt.
		/// </summary>
		static readonly byte[] Salt = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16 };

		[Fact]
		public void GeneratedLicenseCodeValidatesAndAlteredCodesDoNot()
		{
			var code = ClientLicenseMgmt.GenerateLicenseCode("alr", 'B');
			// For "alr" with 'B', the code is 27 characters long: "ALR-" upper-cased from the
			// abbreviation, the given letter at index 24, and a final character that the validator
			// checks.
			Assert.Equal(27, code.Length);
			Assert.StartsWith("ALR-", code);
			Assert.Equal('B', code[24]);
			Assert.True(ClientLicenseMgmt.ValidateLicenseCode(code));
			Assert.True(ClientLicenseMgmt.ValidateLicenseCode(code.ToLowerInvariant()));

			// Changing only the final character must make an otherwise well-formed code fail
			// validation.
			var wrongCheck = code.Substring(0, 26) + (code[26] == '0' ? '1' : '0');
			Assert.False(ClientLicenseMgmt.ValidateLicenseCode(wrongCheck));
			Assert.False(ClientLicenseMgmt.ValidateLicenseCode(code + "0"));
			Assert.False(ClientLicenseMgmt.ValidateLicenseCode(""));
			Assert.False(ClientLicenseMgmt.ValidateLicenseCode(null));
		}

		[Fact]
		public void GenerateLicenseCodeRefusesABadAbbreviation()
		{
			// A two-letter abbreviation throws rather than producing a shorter code.
			Assert.Throws<ArgumentOutOfRangeException>(() => ClientLicenseMgmt.GenerateLicenseCode("AL", 'A'));
			Assert.Throws<ArgumentNullException>(() => ClientLicenseMgmt.GenerateLicenseCode(null, 'A'));
		}

		[Fact]
		public void SymmetricRoundTripNeedsTheRightPassword()
		{
			var crypto = new CryptoService(Salt);
			var cipher = crypto.EncryptSymetric(CryptoService.ConvertToBytes("secret text"), "pass1");

			Assert.Equal("secret text", CryptoService.ConvertToString(crypto.DecryptSymetric(cipher, "pass1")));
			// A wrong password makes decryption return null instead of throwing.
			Assert.Null(crypto.DecryptSymetric(cipher, "pass2"));
		}

		[Fact]
		public void RsaSignsVerifiesEncryptsAndDecrypts()
		{
			var signer = new CryptoService();
			signer.LoadRsaKeys(CryptoService.GenerateRsaKeys());
			// The verifier is given only the public half (false excludes the private key), so it
			// can verify and encrypt but cannot sign or decrypt.
			var verifier = new CryptoService(signer.ExportRsaKeysAsXml(false));
			var data = new byte[] { 1, 2, 3 };
			var signature = signer.GetRsaSignature(data);

			Assert.True(signer.PrivateRsaKeyAvaiable());
			Assert.False(verifier.PrivateRsaKeyAvaiable());
			Assert.True(verifier.VerifyRsaSignature(data, signature));
			Assert.False(verifier.VerifyRsaSignature(new byte[] { 1, 2, 4 }, signature));

			var cipher = verifier.EncryptRsa(data);
			Assert.Equal(data, signer.DecryptRsa(cipher));
			// Decrypting without the private key throws.
			Assert.Throws<CryptographicException>(() => verifier.DecryptRsa(cipher));
		}

		[Fact]
		public void MachineKeyProtectsAndUnprotects()
		{
			var crypto = new CryptoService(Salt);
			var cipher = crypto.EncryptWithMashineKey(new byte[] { 7, 8 });
			Assert.NotEqual(new byte[] { 7, 8 }, cipher);
			Assert.Equal(new byte[] { 7, 8 }, crypto.DecryptWithMashineKey(cipher));
		}

		[Fact]
		public void Md5VerifyIgnoresCaseAndRandomSerialsUseTheSerialAlphabet()
		{
			// The upper-cased hash still matches, so the comparison ignores case.
			Assert.True(CryptoService.VerifyMd5Hash("abc", CryptoService.GenerateMd5Hash("abc").ToUpperInvariant()));
			Assert.False(CryptoService.VerifyMd5Hash("abd", CryptoService.GenerateMd5Hash("abc")));

			// A long serial makes it very likely that any character outside the alphabet would
			// show up.
			var serial = CryptoService.RandomSerial(500);
			Assert.Equal(500, serial.Length);
			Assert.All(serial, c => Assert.Contains(c, "123456789ABCDEFGHKLMNPQRSTUVWXYZ"));
		}

		/// <summary>A licence file as a licence server would make it, signed with the given key.</summary>
		internal static ClientLicenseFile SignedLicenseFile(CryptoService signer, string password, byte[] salt, ClientLicense license)
		{
			var writer = new StringWriter();
			license.Save(writer);
			// The licence text is encrypted with the password and salt, and the signature covers
			// these encrypted bytes, not the plain text.
			var data = new CryptoService(salt).EncryptSymetric(CryptoService.ConvertToBytes(writer.ToString()), password);
			return new ClientLicenseFile { License = data, LicenseHash = signer.GetRsaSignature(data) };
		}

		[Fact]
		public void ClientLicenseFileOpensWithPasswordAndChecksItsSignature()
		{
			var signer = new CryptoService();
			signer.LoadRsaKeys(CryptoService.GenerateRsaKeys());
			var other = new CryptoService();
			other.LoadRsaKeys(CryptoService.GenerateRsaKeys());
			using (var dir = new TempDir())
			{
				SignedLicenseFile(signer, "pw", Salt, new ClientLicense { Licensee = "Tree care Ltd", AdditionalFeatureUUIDs = new[] { "f1" } }).Save(dir.File("lic.xml"));
				var file = ClientLicenseFile.Load(dir.File("lic.xml"));

				var license = file.GetClientLicense("pw", Salt);
				Assert.Equal("Tree care Ltd", license.Licensee);
				Assert.Equal("f1", license.AdditionalFeatureUUIDs.Single());
				Assert.Null(file.GetClientLicense("wrong", Salt));
				// The signature must check against the signer's public key and fail against an
				// unrelated key pair.
				Assert.True(file.IsSignatureValid(signer.ExportRsaKeysAsXml(false)));
				Assert.False(file.IsSignatureValid(other.ExportRsaKeysAsXml(false)));
				// A file with no licence data and no hash reports an invalid signature instead of
				// throwing.
				Assert.False(new ClientLicenseFile().IsSignatureValid(signer.ExportRsaKeysAsXml(false)));
			}
		}
	}
}
