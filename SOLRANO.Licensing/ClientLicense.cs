/*
 * Holds the terms of one license and the identity of the client it is bound to, and turns itself
 * into text and back through SerializationHelper. ClientLicenseFile.GetClientLicense rebuilds an
 * instance with Load from decrypted bytes.
 */
using System;
using System.IO;
using SOLRANO.Util;


namespace SOLRANO.Licensing
{
  [Serializable]
  public class ClientLicense
  {

    public Int32 Version { get; set; }
    public String LicenseCode { get; set; }
    public String ProductUUID { get; set; }
    public String LicenseActivationHash { get; set; }
    public DateTime LicenseActivationDate { get; set; }
    public String Description { get; set; }
    public String Licensee { get; set; }
    public DateTime TimeLimitUntil { get; set; }
    /// <summary>
    /// Major, minor, build and branch of the version limit are stored as four separate integers,
    /// each 0 when never set.
    /// </summary>
    public Int32 VersionLimitUntilMajor { get; set; }
    public Int32 VersionLimitUntilMinor { get; set; }
    public Int32 VersionLimitUntilBuild { get; set; }
    public Int32 VersionLimitUntilBranch { get; set; }

    public String[] AdditionalFeatureUUIDs { get; set; }

    /// <summary>
    /// Gets or sets the real SID.
    /// </summary>
    /// <value>The client SID.</value>
    public String ClientSID { get; set; }

    /// <summary>
    /// Gets or sets the real HTTP Compitable hostname.
    /// </summary>
    /// <value>The name of the client.</value>
    public String ClientName { get; set; }

    /// <summary>
    /// Makes the independen from changing HardwareInformation
    /// </summary>
    /// <value>The client name custom.</value>
    public String ClientCustomName { get; set; }

    public String ClientMACAdresses { get; set; }

    /// <summary>
    /// Save and Load form a pair: Load can only read back what SerializationHelper wrote for this
    /// type, so changes to the property set affect both.
    /// </summary>
    public void Save(TextWriter writer)
    {
      SerializationHelper.Serialize(writer, this);
    }

    public static ClientLicense Load(TextReader reader)
    {
      return SerializationHelper.Deserialize<ClientLicense>(reader);
    }

  }
}
