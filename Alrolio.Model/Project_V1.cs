/*
 * Describes a legacy project as XML elements plus a list of key/value settings, with its own save
 * and load through SerializationHelper. A new instance gets a fresh GUID, and Repository names
 * each project file after that GUID. Save stamps LastChange with the local time before writing,
 * and Equals ignores that stamp, so saving alone does not make two otherwise equal projects
 * unequal.
 */
using System;
using System.Linq;
using System.IO;
using System.Xml.Serialization;
using System.Collections.ObjectModel;

using SOLRANO.Util;   // For SerializationHelper

namespace Alrolio.Model
{
	/// <summary>
	/// Legacy ALROLIO3 compatible project.
	/// </summary>
	/// <remarks>
	/// This XML layout represents the original alrolio3 project file layout.
	/// </remarks>
	[Serializable]
	public class Project_V1 : ICloneable
	{
		#region Construction

		public Project_V1()
		{
			this.GUID = Guid.NewGuid().ToString();
		}

		#endregion

		#region Properties

		[XmlElement]
		public string				InternalVersion { get; set; }
		[XmlElement]
		public string				Name { get; set; }
		[XmlElement]
		public string				Description { get; set; }
		[XmlElement]
		public string				Issuer { get; set; }
		[XmlElement]
		public string				GUID { get; set; }
		[XmlElement]
		public string				Version { get; set; }
		[XmlElement]
		public DateTime				CreationTime { get; set; }
		[XmlElement]
		public DateTime				LastChange { get; set; }
		[XmlElement]
		public bool					Deleted { get; set; }
		[XmlElement]
		public bool					IsExported { get; set; }
		[XmlElement]
		public int					OnlineTransferState { get; set; }
		
		[XmlElement]
		public byte[]				ReportImage { get; set; }
		[XmlElement]
		public DateTime				ReportDate { get; set; }
		
		[XmlArray("Settings")]
		[XmlArrayItem("Setting")]
		public Collection<StringKeyValue> Settings { get; set; }

		#endregion Properties

		#region Methods

		#region IEquatable Implementation

		/// <summary>
		/// value and both Settings collections must not be null. LastChange, InternalVersion,
		/// Deleted, IsExported and OnlineTransferState are not compared. Report images are compared
		/// by length only, and one that is set differs from a null one in value.
		/// </summary>
		public bool Equals(Project_V1 value)
		{
			if(	CreationTime != value.CreationTime ||
			    Description != value.Description ||
			    GUID != value.GUID ||
			    Issuer != value.Issuer ||
			    Name != value.Name ||
			    ReportDate != value.ReportDate ||
			    (ReportImage != null && (value.ReportImage == null || ReportImage.Length != value.ReportImage.Length)) ||
			    Version != value.Version)
				return false;

			var equal = true;

			// Sorting both sides by key makes settings order irrelevant: settings {b, a} and {a,
			// b} compare equal, while entries sharing a key keep their stored order.
			var thisSettings = Settings.OrderBy(kvp => kvp.Key).ToArray();
			var valueSettings = value.Settings.OrderBy(kvp => kvp.Key).ToArray();

			// This count check keeps the loop below from indexing past the end of valueSettings.
			if (this.Settings.Count != value.Settings.Count)
				return false;

			for (var i = 0; i < Settings.Count; i++)
			{
				if (thisSettings[i].Key != valueSettings[i].Key || thisSettings[i].Value != valueSettings[i].Value)
					equal = false;
			}

			return equal;
		}

		#endregion

		#region SerializeableBase<T> Implementation

		public void Save(string file)
		{
			// The stamp is set on this object before writing, so it stays changed even if
			// serialization throws.
			this.LastChange = DateTime.Now;
			SerializationHelper.Serialize(file, this);
		}

		public void Save(TextWriter writer)
		{
			this.LastChange = DateTime.Now;
			SerializationHelper.Serialize(writer, this);
		}

		public static Project_V1 Load(string file)
		{
			return SerializationHelper.Deserialize<Project_V1>(file);
		}

		public static Project_V1 Load(TextReader reader)
		{
			return SerializationHelper.Deserialize<Project_V1>(reader);
		}

		#endregion

		#region ICloneable Implementation

		public object Clone()
		{
			// MemberwiseClone is shallow: the clone shares the Settings collection and the
			// ReportImage array with the original, so editing either one's settings affects both.
			return this.MemberwiseClone();
		}

		#endregion

		#endregion // Methods
	}
}
