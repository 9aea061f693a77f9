/*
 * Produces and checks license codes built from a product prefix, four random groups ending in an
 * option character, and two check characters taken from an MD5 hash of the rest. Validation only
 * recomputes that hash, so it needs no key or stored state.
 */
using System;
using System.Reflection;
using log4net;

namespace SOLRANO.Licensing
{
  public static class ClientLicenseMgmt
  {
    private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

    /// <summary>
    /// Generates a license code
    /// <para>
    /// with the levels option, you can determine the variant of the license
    /// depending on a token validation
    /// </para>
    /// </summary>
    /// <param name="productAbbreviation">The product abbreviation.</param>
    /// <param name="option">The option.</param>
    /// <returns></returns>
    public static String GenerateLicenseCode(String productAbbreviation, Char option)
    {
      if (String.IsNullOrEmpty(productAbbreviation))
        throw new ArgumentNullException("productAbbreviation");

      if (productAbbreviation.Length != 3)
        throw new ArgumentOutOfRangeException("productAbbreviation", "String must have 3 chars");

      // generate Serial
      String random = CryptoService.RandomSerial(17);

      // prepare licensecode andhash
      String formatedLicenseCode = "{0}-{1}-{2}-{3}-{4}{5}";
      // For "abc", option 'x' and a serial "ABCDEFGHKLMNPQRST", this gives
      // "ABC-ABCDE-FGHKL-MNPQR-STX". That is 3 + 5 + 5 + 5 + 3 characters plus 4 dashes, or 25,
      // the length ValidateLicenseCode cuts off.
      String licenseStub = String.Format(formatedLicenseCode, productAbbreviation.ToUpper(), random.Substring(0, 5), random.Substring(5, 5), random.Substring(10, 5),random.Substring(15, 2), option).ToUpperInvariant();
      String licenseStubHash = CryptoService.GenerateMd5Hash(licenseStub);

      // Two hex digits of the lowercase MD5 string are upper-cased and appended, which gives the
      // 27-character code.
      return licenseStub + licenseStubHash.Substring(0, 2).ToUpperInvariant();
    }

    public static Boolean ValidateLicenseCode(String licenseCode)
    {
      if (String.IsNullOrEmpty(licenseCode))
        return false;

      /* AAA-00000-00000-00000-00O + 2 check chars = 27 chars */
      if (licenseCode.Length != 27 || !licenseCode.Contains("-"))
        return false;

      // The stub is upper-cased before hashing, matching generation, which hashed the upper-cased
      // string. Lower-case input therefore still validates.
      String licenseStub = licenseCode.ToUpperInvariant().Substring(0, 25);
      String validationStub = licenseCode.Substring(25, 2);
      String licenseStubHash = CryptoService.GenerateMd5Hash(licenseStub);

      /* Validation stub is only two chars long,
       * so let's make a case-insensitive comparison for max entropy */

      if (licenseStubHash.ToUpperInvariant().StartsWith(validationStub.ToUpperInvariant()))
      {
        return true;
      }

      return false;
    }

  }
}
