/*
 * Tests of Repository over a temporary folder. They cover listing projects, saving a project under
 * its GUID, reading and writing the RepInfo.xml info file, and migrating project files from one
 * repository version to the next.
 */
using System;
using System.IO;
using System.Linq;
using Alrolio.Model;
using Xunit;

namespace Alrolio.Tests
{
	public class RepositoryTests
	{
		[Fact]
		public void GetAlrolioV1ProjectsSkipsRepInfoAndUnreadableFiles()
		{
			using (var dir = new TempDir())
			{
				var repo = new Repository(dir.Path);
				var p = ModelTests.NewProject("a", "1");
				p.Save(dir.File("old.xml"));
				// Writes RepInfo.xml into the same folder; the listing must skip it, just as it
				// skips the unreadable broken.xml.
				repo.Info = new RepositoryInfo { Version = 1 };
				File.WriteAllText(dir.File("broken.xml"), "no xml");

				Assert.Equal(p.GUID, repo.GetAlrolioV1Projects().Single().GUID);
			}
		}

		[Fact]
		public void ModifyAlrolioV1ProjectSavesUnderItsGuid()
		{
			using (var dir = new TempDir())
			{
				// The subfolder does not exist yet, so saving has to create it.
				var repo = new Repository(dir.File("sub"));
				var p = ModelTests.NewProject("a", "1");
				repo.ModifyAlrolioV1Project(p);

				// The file name is the project's GUID followed by .xml.
				Assert.True(p.Equals(Project_V1.Load(Path.Combine(dir.Path, "sub", p.GUID + ".xml"))));
				Assert.Throws<ArgumentNullException>(() => repo.ModifyAlrolioV1Project(null));
			}
		}

		[Fact]
		public void InfoIsNullUntilSetThenReadBack()
		{
			using (var dir = new TempDir())
			{
				var repo = new Repository(dir.Path);
				Assert.Null(repo.Info);
				repo.Info = new RepositoryInfo { Version = 2 };
				Assert.Equal(2, repo.Info.Version);
				Assert.True(File.Exists(dir.File("RepInfo.xml")));
				// An unreadable info file reads back as null instead of throwing.
				File.WriteAllText(dir.File("RepInfo.xml"), "broken");
				Assert.Null(repo.Info);
				Assert.Throws<ArgumentNullException>(() => repo.Info = null);
			}
		}

		[Fact]
		public void MigrateRenamesToGuidAndGivesACollisionANewGuid()
		{
			using (var dir = new TempDir())
			{
				var repo = new Repository(dir.Path);
				var a = ModelTests.NewProject("a", "1");
				a.Save(dir.File("Project-1.xml"));
				var kept = ModelTests.NewProject("k", "1");
				// This file is already named by its GUID, in upper case.
				kept.Save(dir.File(kept.GUID.ToUpperInvariant() + ".xml"));
				var twin = ModelTests.NewProject("t", "1");
				// Same GUID as kept but in a different file: migration gives this one a new GUID
				// instead of overwriting kept.
				twin.GUID = kept.GUID;
				twin.Save(dir.File("Project-2.xml"));
				repo.Info = new RepositoryInfo { Version = 1 };

				repo.Migrate(1, 2);

				var files = Directory.GetFiles(dir.Path).Select(Path.GetFileName).OrderBy(f => f).ToArray();
				// Three project files plus RepInfo.xml, so nothing is lost and no Project- name
				// remains.
				Assert.Equal(4, files.Length);
				Assert.Contains(a.GUID + ".xml", files);
				Assert.Contains("RepInfo.xml", files);
				Assert.DoesNotContain(files, f => f.StartsWith("Project-"));
				var projects = repo.GetAlrolioV1Projects().ToArray();
				Assert.Equal("k", projects.Single(p => p.GUID == kept.GUID).Settings[0].Key);
				Assert.NotEqual(kept.GUID, projects.Single(p => p.Settings[0].Key == "t").GUID);

				// Running the migration a second time changes nothing.
				repo.Migrate(1, 2);
				Assert.Equal(files, Directory.GetFiles(dir.Path).Select(Path.GetFileName).OrderBy(f => f).ToArray());

				// An unreadable project file makes Migrate throw InvalidDataException, whereas the
				// listing simply skips such files.
				File.WriteAllText(dir.File("corrupt.xml"), "<x");
				Assert.Throws<InvalidDataException>(() => repo.Migrate(1, 2));
			}
		}
	}
}
