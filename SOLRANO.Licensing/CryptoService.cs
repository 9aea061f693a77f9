/*
 * Gathers the cryptographic operations used for licensing: password-based symmetric encryption
 * with a salt, RSA signing, verification and encryption on one loaded provider, MD5 hex hashing,
 * random serials, passwords and salts, and machine-scoped DPAPI protection. Salt and _rsaCsp are
 * the only instance state. The symmetric and DPAPI methods read Salt, and the RSA methods need
 * _rsaCsp loaded by a constructor or LoadRsaKeys first. Strings and bytes are converted as UTF-16
 * throughout, so hashes and decrypted text depend on that encoding.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Security;
using System.Web.Security;
using System.Reflection;
using log4net;

namespace SOLRANO.Licensing
{
  public class CryptoService
  {
    #region Attributes

    readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
    /// <summary>
    /// Stays null until LoadRsaKeys runs; later loads reuse the same provider and replace its key.
    /// </summary>
    RSACryptoServiceProvider _rsaCsp;

    #endregion

    #region Constructors

    /// <summary>
    /// Leaves Salt and the RSA provider unset, so only the static helpers work until Salt is set or
    /// LoadRsaKeys is called.
    /// </summary>
    public CryptoService()
    {
    }

    public CryptoService(String rsaXMLKeys)
    {
      if (String.IsNullOrEmpty(rsaXMLKeys))
        throw new ArgumentNullException("rsaXMLKeys");

      LoadRsaKeys(rsaXMLKeys);
    }

    public CryptoService(byte[] salt)
    {
      if (salt == null)
        throw new ArgumentNullException("salt");

      Salt = salt;
    }

    public CryptoService(byte[] salt, String rsaXMLKeys)
    {
      if (String.IsNullOrEmpty(rsaXMLKeys))
        throw new ArgumentNullException("rsaXMLKeys");
      if (salt == null)
        throw new ArgumentNullException("salt");


      Salt = salt;
      LoadRsaKeys(rsaXMLKeys);
    }

    #endregion

    #region Properties

    public Byte[] Salt { get; set; }

    #endregion

    #region Methods

    #region AES (symetrical)

    /// <summary>
    /// Symetrical encrypt(default)
    /// </summary>
    /// <param name="clearBytes"></param>
    /// <param name="password"></param>
    /// <returns></returns>
    public Byte[] EncryptSymetric(byte[] clearBytes, String password)
    {
      try
      {
        // http://msdn.microsoft.com/de-de/library/system.security.cryptography.rfc2898derivebytes.aspx
        Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(password, Salt);
        // Key and IV come from one Rfc2898DeriveBytes stream, so the key is the first 32 bytes and
        // the IV the next 16. Swapping the two calls here or in DecryptSymetric gives different
        // values and decryption fails.
        return EncryptSymetric(clearBytes, pdb.GetBytes(32), pdb.GetBytes(16));
      }
      catch
      {
        // Any failure during derivation or encryption is reported as null rather than as an
        // exception.
        return null;
      }
    }

    /// <summary>
    /// Symetrical decrypt(default)
    /// </summary>
    /// <param name="cipherBytes"></param>
    /// <param name="password"></param>
    /// <returns></returns>
    public Byte[] DecryptSymetric(Byte[] cipherBytes, String password)
    {
      try
      {
        // http://msdn.microsoft.com/de-de/library/system.security.cryptography.rfc2898derivebytes.aspx
        Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(password, Salt);
        return DecryptSymetric(cipherBytes, pdb.GetBytes(32),pdb.GetBytes(16));
      }
      catch
      {
        // A wrong password or salt usually fails on padding when the stream closes and ends up
        // here, so callers such as ClientLicenseFile treat null as failure.
        return null;
      }
    }

    /// <summary>
    /// Symetrical encrypt
    /// </summary>
    /// <param name="clearText"></param>
    /// <param name="key"></param>
    /// <param name="IV"></param>
    /// <returns></returns>
    private Byte[] EncryptSymetric(Byte[] clearText, byte[] key, byte[] IV)
    {
      Byte[] ret = null;

      using (MemoryStream ms = new MemoryStream())
      {
        // aquire encryption algorithm
        Rijndael alg = Rijndael.Create();
        alg.Key = key;
        alg.IV = IV;

        // encrypt data
        CryptoStream cs = new CryptoStream(ms, alg.CreateEncryptor(), CryptoStreamMode.Write);
        cs.Write(clearText, 0, clearText.Length);
        // Closing the CryptoStream flushes the final padded block into ms; reading ms before this
        // would miss that block.
        cs.Close();

        // get data
        ret = ms.ToArray();
      }

      return ret;

    }

    /// <summary>
    /// Symetrical decrypt
    /// </summary>
    /// <param name="cipherData"></param>
    /// <param name="key"></param>
    /// <param name="IV"></param>
    /// <returns></returns>
    private Byte[] DecryptSymetric(Byte[] cipherData, byte[] key, byte[] IV)
    {
      Byte[] ret = null;

      using (MemoryStream ms = new MemoryStream())
      {
        // get key algorithm
        Rijndael alg = Rijndael.Create();
        alg.Key = key;
        alg.IV = IV;

        // decrypt data
        CryptoStream cs = new CryptoStream(ms, alg.CreateDecryptor(), CryptoStreamMode.Write);
        cs.Write(cipherData, 0, cipherData.Length);
        // Closing flushes the last block, where padding is checked and removed; this is where a
        // wrong key typically throws.
        cs.Close();

        // get data
        ret = ms.ToArray();
      }

      return ret;

    }

    #endregion

    #region RSA (asymetrical)

    /// <summary>
    /// Generates the RSA keys.
    /// </summary>
    /// <returns>the RSA parameters including the private key</returns>
    public static RSAParameters GenerateRsaKeys()
    {
      // Creates a new 2048-bit key pair on each call and exports it with private parts. The
      // provider is not kept, so callers must store the returned parameters.
      return new RSACryptoServiceProvider(2048).ExportParameters(true);
    }

    /// <summary>
    /// Loads the RSA keys.
    /// </summary>
    public void LoadRsaKeys(RSAParameters rsaParams)
    {
      if (_rsaCsp == null)
        _rsaCsp = new RSACryptoServiceProvider();

      _rsaCsp.ImportParameters(rsaParams);
    }

    public void LoadRsaKeys(String rsaXMLKeys)
    {
      if (_rsaCsp == null)
        _rsaCsp = new RSACryptoServiceProvider();

      // FromXmlString accepts either public-only or full key XML. Which one was loaded decides
      // what PrivateRsaKeyAvaiable reports and whether DecryptRsa and GetRsaSignature can work.
      _rsaCsp.FromXmlString(rsaXMLKeys);
    }

    public Boolean PrivateRsaKeyAvaiable()
    {
      if (_rsaCsp == null)
        return false;

      return !_rsaCsp.PublicOnly;
    }

    public Boolean PublicRsaKeyAvaiable()
    {
      if (_rsaCsp == null)
        return false;

      // Every loaded key includes its public part, so this is true whenever a provider exists.
      return true;
    }


    public String ExportRsaKeysAsXml(bool includePrivateParameters)
    {
      if (_rsaCsp == null)
        throw new NullReferenceException("Es wurde kein RSA CSP gelanden!");

      return _rsaCsp.ToXmlString(includePrivateParameters);
    }

    public RSAParameters ExportRsaKeys(bool includePrivateParameters)
    {
      if (_rsaCsp == null)
        throw new NullReferenceException("Es wurde kein RSA CSP gelanden!");

      // Asking for private parameters on a public-only key returns just the public part here,
      // whereas ExportRsaKeysAsXml passes the flag through unchanged.
      if (_rsaCsp.PublicOnly)
        includePrivateParameters = false;

      return _rsaCsp.ExportParameters(includePrivateParameters);
    }

    public byte[] GetRsaSignature(byte[] dataToSign)
    {
      // Signs a SHA-256 hash of the data, which needs the private key; VerifyRsaSignature checks
      // with the same hash algorithm.
      return _rsaCsp.SignData(dataToSign, new SHA256Managed());
    }

    public bool VerifyRsaSignature(byte[] signedData, byte[] signature)
    {
      Boolean signRetVal = false;
      try
      {
        // A malformed signature raising CryptographicException is turned into false, so callers
        // only ever see valid or not valid.
        Boolean ret = _rsaCsp.VerifyData(signedData, new SHA256Managed(), signature);
        if (ret == true)
        {
          signRetVal = true;
        }
      }
      catch (CryptographicException)
      {
      }

      return signRetVal;
    }

    /// <summary>
    /// (Asymetrical Encryption) Encrypt the data with the RSA public key.
    /// </summary>
    /// <param name="data">The data to encrypt.</param>
    /// <returns>The encrypted data</returns>
    public byte[] EncryptRsa(byte[] data)
    {
      if (data == null)
        throw new ArgumentNullException("data");

      // Passing true selects OAEP padding, which DecryptRsa also uses; the data size is limited to
      // the key size minus the padding overhead.
      return _rsaCsp.Encrypt(data, true);
    }

    /// <summary>
    /// (Asymetrical Encryption) Decrypt the data with the RSA private key.
    /// </summary>
    /// <param name="data">The data to decrypt.</param>
    /// <returns>The decrypted data.</returns>
    public byte[] DecryptRsa(byte[] data)
    {
      if (data == null)
        throw new ArgumentNullException("data");

      // Checked up front so that a public-only key gives a clear error before Decrypt is tried.
      if (_rsaCsp.PublicOnly)
        throw new CryptographicException("Could not determine private key");

      return _rsaCsp.Decrypt(data, true);
    }

    #endregion

    #region MD5

    public static String GenerateMd5Hash(String input)
    {
      System.Text.StringBuilder sb = new System.Text.StringBuilder();

      // Byte strings are passed into ComputeHash
      // inline 
      using (MD5 md5 = MD5.Create())
      {
        // hash byte string is returned
        byte[] hash = md5.ComputeHash(ConvertToBytes(input));

        // iterate each value in the hash byte string and hash Hex string
        // then append to stringbuider
        for (int i = 0; i < hash.Length; i++)
        {
          // "x2" writes each of the 16 hash bytes as two lowercase hex digits, giving 32
          // characters. The input is hashed as UTF-16 bytes, so the same text hashed as UTF-8
          // would not match.
          sb.Append(hash[i].ToString("x2"));
        }
      }

      return sb.ToString();

    }

    /// <summary>
    /// Compares with OrdinalIgnoreCase, so an upper-cased hex hash still matches the lowercase
    /// output of GenerateMd5Hash.
    /// </summary>
    public static Boolean VerifyMd5Hash(String input, String hash)
    {
      // generated hash by input
      String hashOfInput = GenerateMd5Hash(input);

      // hashes are not case sensitive
      StringComparer comparer = StringComparer.OrdinalIgnoreCase;

      // check hashes 
      if (comparer.Compare(hashOfInput, hash) == 0)
      {
        return true;
      }
      else
      {
        return false;
      }

    }

    #endregion

    #region Random

    /// <summary>
    /// Generates a random serial.
    /// <para>
    ///only captial letters and numbers are used
    /// </para>
    /// </summary>
    /// <param name="length">The lenght.</param>
    /// <returns></returns>
    public static String RandomSerial(int length)
    {
      System.Text.StringBuilder builder = new System.Text.StringBuilder();
      // The alphabet has 32 characters and 256 is a multiple of 32, so byte % 32 spreads the bytes
      // evenly over it. A negative length gives an empty byte array and an empty string.
      const string chars = "123456789ABCDEFGHKLMNPQRSTUVWXYZ";
      byte[] randomBytes = new byte[Math.Max(length, 0)];
      using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
      {
        rng.GetBytes(randomBytes);
      }
      for (int i = 0; i < length; i++)
        builder.Append(chars[randomBytes[i] % chars.Length]);
      return builder.ToString();
    }

    /// <summary>
    /// Generates a random serial.
    /// </summary>
    /// <param name="length">The lenght.</param>
    /// <returns></returns>
    public static string RandomLikeBase64(int length)
    {
      // see also http://stackoverflow.com/questions/756081/best-way-to-generate-a-random-alphanumeric-string-in-c#757486
      var bytes = Encoding.Unicode.GetBytes(RandomPassword(length));
      // Each password character becomes 2 UTF-16 bytes, so length L gives 2L bytes and about 8L/3
      // Base64 characters, always enough to take the first L. For example, L = 6 gives 12 bytes
      // and 16 characters.
      return Convert.ToBase64String(bytes).Substring(0,length);
      
    }

    /// <summary>
    /// Generates a random password.
    /// </summary>
    /// <param name="length">The length.</param>
    /// <returns></returns>
    public static String RandomPassword(int length)
    {
      // At least a third of the characters, rounded down, are non-alphanumeric; for example,
      // length 10 asks for 3.
      return Membership.GeneratePassword(length, length / 3);
    }

    /// <summary>
    /// Generates a random salt.
    /// </summary>
    /// <param name="length">The length of the salt.</param>
    /// <returns>The random salt bytes.</returns>
    public static byte[] RandomSalt(int length)
    {    
           Byte[] ret = new Byte[length];
           using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
           {
               rng.GetBytes(ret);
           }

           return ret;
    }


    #endregion
    # region Play

    /// <summary>
    /// Encrypt data with DPAPI mechanic.
    /// </summary>
    /// <param name="clearText">The data to encrypt.</param>
    /// <returns>data encrypted with a mashinekey.</returns>
    public byte[] EncryptWithMashineKey(byte[] clearText)
    {
      // Salt acts as extra entropy, so DecryptWithMashineKey must use the same Salt. The
      // LocalMachine scope lets any account on this machine unprotect the data, but no other
      // machine can.
      return ProtectedData.Protect(clearText, Salt, DataProtectionScope.LocalMachine);
    }

    public byte[] DecryptWithMashineKey(byte[] cipherText)
    {
      return ProtectedData.Unprotect(cipherText, Salt, DataProtectionScope.LocalMachine);
    }

    #endregion

    #endregion
   
    #region Convertion Helpers

    public static String ConvertToString(Byte[] data)
    {
      // Encoding.Unicode is UTF-16 little-endian. ConvertToBytes is its inverse, and both ends of
      // a round trip must use this pair.
      return Encoding.Unicode.GetString(data);
    }
    public static Byte[] ConvertToBytes(String data)
    {
      return Encoding.Unicode.GetBytes(data);
    }
    #endregion

  }
}
