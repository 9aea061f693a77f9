/*
 * One named setting stored as XML attributes; the empty constructor lets serializers create
 * instances.
 */
using System;
using System.Xml.Serialization;

namespace Alrolio.Model
{
	[Serializable]
	public class StringKeyValue
	{
		public StringKeyValue() { }

		public StringKeyValue(string key, string value)
		{
			this.Key = key;
			this.Value = value;
		}

		[XmlAttribute]
		public string Key { get; set; }

		[XmlAttribute]
		public string Value { get; set; }
	}
}
