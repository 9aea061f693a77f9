using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Alrolio.Model.Properties;	// For Resources

namespace Alrolio.Model
{
	/// <summary>
	/// Data repository of ALROLIO projects.
	/// </summary>
	public class Repository
	{
		#region Construction

		/// <summary>
		/// Throws on a null or empty path. A missing directory is created, so even constructing a
		/// repository writes to disk.
		/// </summary>
		public Repository(string baseDir)
		{
			if (String.IsNullOrEmpty(baseDir))
				throw new ArgumentNullException("baseDir");

			BaseDirectory = baseDir;
		}

		#endregion

		#region Properties

		private DirectoryInfo _baseDir;
		public string BaseDirectory
		{
			get { return _baseDir.FullName; }
			set
			{
				if(String.IsNullOrEmpty(value))
					throw new ArgumentNullException("value");

				_baseDir = new DirectoryInfo(value);
				if(!_baseDir.Exists)
					_baseDir.Create();
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Returns all valid projects in the repository.
		/// </summary>
		public IEnumerable<Project_V1> GetAlrolioV1Projects()
		{
			var projectsV1 = new Collection<Project_V1>();

			// Any file whose name contains RepInfo, in any position, is not treated as a project.
			// Files that fail to load are skipped silently, so fewer projects than files may come
			// back.
			var projFiles = _baseDir.GetFiles().Where(any => !any.Name.Contains("RepInfo"));
			foreach(var f in projFiles)
				try
				{
					var proj_v1 = Project_V1.Load(f.FullName);
					projectsV1.Add(proj_v1);
				}
				catch(Exception) { /* Currupted project file ignored */ }

			return projectsV1;
		}

		/// <summary>
		/// Saves changes of a legacy project.
		/// </summary>
		/// <param name="projV1"></param>
		public void ModifyAlrolioV1Project(Project_V1 projV1)
		{
			if (projV1 == null)
				throw new ArgumentNullException("projV1");

			// The file name is always GUID plus .xml, so an existing file with that name is
			// overwritten.
			projV1.Save(Path.Combine(_baseDir.FullName, projV1.GUID + ".xml"));
		}

		/// <summary>
		/// Returns the related repository info.
		/// </summary>
		public RepositoryInfo Info
		{
			get
			{
				try
				{
					// The first file whose name contains RepInfo wins. The getter returns null
					// when there is no such file or it fails to load.
					var repInfoFile = _baseDir.GetFiles().Where(any => any.Name.Contains("RepInfo"));
					foreach(var f in repInfoFile)
						return RepositoryInfo.Load(f.FullName);
				}
				catch(Exception) // if no file can be deserialized this is because we have a different repository representation so we can only return null
				{
					return null;
				}
				return null;
			}
			set
			{
				if (value == null)
					throw new ArgumentNullException("Info");

				// Always writes RepInfo.xml, whatever name the getter found.
				value.Save(Path.Combine(_baseDir.FullName, "RepInfo.xml"));
			}
		}

		/// <summary>
		/// Migrate a repository structure of a given version to the other one.
		/// </summary>
		/// <param name="fromVersion">From version</param>
		/// <param name="toVersion">To version</param>
		public void Migrate(int fromVersion, int toVersion)
		{
			// Only version 1 to 2 is handled. Any other pair does nothing.
			if (fromVersion == 1 && toVersion == 2)
			{
				var projFiles = _baseDir.GetFiles().Where(any => !any.Name.Contains("RepInfo"));
				foreach (var f in projFiles)
				{
					Project_V1 proj_v1 = null;
					try
					{
						proj_v1 = Project_V1.Load(f.FullName);
					}
					catch(Exception ex)
					{
						// Unlike GetAlrolioV1Projects, one unreadable file aborts the run. Files
						// already renamed stay renamed.
						throw new InvalidDataException("The folowing projectfile is currupted: " + f.FullName, ex);
					}

					if (proj_v1 != null)
					{
						// A file whose name already contains its GUID, ignoring case, is left
						// alone, so a second run changes nothing.
						if (!f.FullName.ToUpperInvariant().Contains(proj_v1.GUID.ToUpperInvariant()))
						{
							// migrate v1 project
							var newFileName = Path.Combine(_baseDir.FullName, proj_v1.GUID + ".xml");
							// If GUID.xml already exists, that file is kept. This project gets a
							// new GUID and is saved under it, and then its old file is deleted.
							var exFilesCount = _baseDir.GetFiles().Where(any => any.FullName.ToUpperInvariant() == newFileName.ToUpperInvariant()).Count();
							if(exFilesCount == 0)
								File.Move(f.FullName, newFileName);
							else
							{
								proj_v1.GUID = Guid.NewGuid().ToString();
								ModifyAlrolioV1Project(proj_v1);
								File.Delete(f.FullName);
							}
						}
					}
				}
			}
		}

		#endregion
	}
}
