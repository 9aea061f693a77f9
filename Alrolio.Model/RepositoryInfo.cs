/*
 * Carries a repository's layout version number and saves or loads it through SerializationHelper;
 * Repository writes it as RepInfo.xml in the base directory and returns null from Info when no
 * such file can be read.
 */
using System;
using System.Xml.Serialization;
using System.IO;

using SOLRANO.Util;	// For SerializationHelper...

namespace Alrolio.Model
{
	[Serializable]
	public class RepositoryInfo
	{
		#region Properties

		public int Version { get; set; }

		#endregion

		#region ISerializeable<T> Implementation

		public void Save(string file)
		{
			SerializationHelper.Serialize(file, this);
		}

		public void Save(TextWriter writer)
		{
			SerializationHelper.Serialize(writer, this);
		}

		public static RepositoryInfo Load(string file)
		{
			return SerializationHelper.Deserialize<RepositoryInfo>(file);
		}

		public static RepositoryInfo Load(TextReader reader)
		{
			return SerializationHelper.Deserialize<RepositoryInfo>(reader);
		}

		#endregion
	}
}
