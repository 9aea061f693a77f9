/*
 * Wraps an encrypted, signed license. License holds the ciphertext of a serialized ClientLicense,
 * and LicenseHash holds an RSA signature over that ciphertext. IsSignatureValid can therefore
 * check the file before GetClientLicense decrypts it with a password and salt.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using SOLRANO.Util;
using System.Security.Cryptography;

namespace SOLRANO.Licensing
{
  [Serializable]
  public class ClientLicenseFile
  {
    /// <summary>
    /// The element names Data1 and Data2 fix the stored format, so renaming them stops existing
    /// files from loading.
    /// </summary>
    [XmlElement("Data1")]
    public Byte[] License { get; set; }
    [XmlElement("Data2")]
    public Byte[] LicenseHash { get; set; }

    public ClientLicense GetClientLicense(String password, Byte[] salt)
    {

      if (License == null || LicenseHash == null)
         return null;

      CryptoService crypto = new CryptoService(salt);

      Byte[] clear = crypto.DecryptSymetric(License, password);
      // DecryptSymetric returns null instead of throwing on a wrong password or salt, so a failed
      // decryption shows up here as a null license.
      if (clear == null)
        return null;

      // The clear bytes are decoded as UTF-16 text before XML deserialization, so they must have
      // been encoded the same way.
      return ClientLicense.Load(new System.IO.StringReader(CryptoService.ConvertToString(clear)));
    }

    public Boolean IsSignatureValid(String rasXmlKeys)
    {

      if (License == null || LicenseHash == null)
        return false;

      CryptoService crypto = new CryptoService(rasXmlKeys);

      // The signature covers the encrypted bytes, not the clear license, so it can be checked
      // without knowing the password.
      return crypto.VerifyRsaSignature( License, LicenseHash);
    }

    public void Save(String filename)
    {
      SerializationHelper.Serialize(filename, this);
    }

    public static ClientLicenseFile Load(String filename)
    {
      return SerializationHelper.Deserialize<ClientLicenseFile>(filename);
    }


  }
}
