/*
 * Holds a company's address and logo bytes and writes or reads them as one object through
 * SerializationHelper, either to a file path or a text stream; Load returns a new instance rather
 * than filling an existing one.
 */
using System;
using System.IO;
using System.Xml.Serialization;

using SOLRANO.Util;

namespace Alrolio.Model
{
	[Serializable]
	public class CompanyInfo
	{
		#region Properties

		[XmlElement]
		public string Address { get; set; }

		[XmlElement]
		public byte[] Logo { get; set; }

		#endregion Properties

		#region SerializeableBase<T> Implementation

		public void Save(string file)
		{
			SerializationHelper.Serialize(file, this);
		}

		public void Save(TextWriter writer)
		{
			SerializationHelper.Serialize(writer, this);
		}

		public static CompanyInfo Load(string file)
		{
			return SerializationHelper.Deserialize<CompanyInfo>(file);
		}

		public static CompanyInfo Load(TextReader reader)
		{
			return SerializationHelper.Deserialize<CompanyInfo>(reader);
		}

	#endregion // SerializeableBase<T> Implementation
	} 
}
