using System;
using System.IO;
using System.Xml.Serialization;

namespace SOLRANO.Util
{
	/// <summary>
	/// Reads and writes objects as XML with XmlSerializer, so the XmlElement, XmlArray and
	/// XmlAttribute marks on the classes decide the layout.
	/// </summary>
	public static class SerializationHelper
	{
		public static void Serialize(string file, object obj)
		{
			using (var writer = new StreamWriter(file))
				Serialize(writer, obj);
		}

		public static void Serialize(TextWriter writer, object obj)
		{
			if (obj == null)
				throw new ArgumentNullException("obj");

			new XmlSerializer(obj.GetType()).Serialize(writer, obj);
		}

		public static T Deserialize<T>(string file)
		{
			using (var reader = new StreamReader(file))
				return Deserialize<T>(reader);
		}

		public static T Deserialize<T>(TextReader reader)
		{
			return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
		}
	}
}
