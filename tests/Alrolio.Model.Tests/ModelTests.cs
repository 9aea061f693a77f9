/*
 * Tests of Project_V1, CompanyInfo and RepositoryInfo: XML round trips through files and through
 * text writers, the equality rules, and cloning. NewProject builds a project with fixed fields and
 * with settings taken from alternating key/value arguments.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Alrolio.Model;
using Xunit;

namespace Alrolio.Tests
{
	public class ModelTests
	{
		/// <summary>
		/// Arguments pair up as key, value, key, value, so an odd count throws at keyValues[i + 1].
		/// Each call yields a project with its own GUID, which the equality test relies on.
		/// </summary>
		internal static Project_V1 NewProject(params string[] keyValues)
		{
			var p = new Project_V1 { Name = "Oak", Issuer = "me", Version = "1", CreationTime = new DateTime(2020, 5, 1, 10, 0, 0), ReportDate = new DateTime(2021, 2, 3), ReportImage = new byte[] { 1, 2, 3 }, Settings = new Collection<StringKeyValue>() };
			for (int i = 0; i < keyValues.Length; i += 2)
				p.Settings.Add(new StringKeyValue(keyValues[i], keyValues[i + 1]));
			return p;
		}

		[Fact]
		public void Project_V1SavesAndLoadsSettingsImageAndDates()
		{
			using (var dir = new TempDir())
			{
				// A null setting value must come back as null after the round trip, not as an
				// empty string.
				var p = NewProject("a", "1", "b", null);
				p.Save(dir.File("p.xml"));
				var loaded = Project_V1.Load(dir.File("p.xml"));

				Assert.True(p.Equals(loaded));
				Assert.Equal(new byte[] { 1, 2, 3 }, loaded.ReportImage);
				Assert.Equal(p.CreationTime, loaded.CreationTime);
				Assert.Equal(p.ReportDate, loaded.ReportDate);
				Assert.Null(loaded.Settings.Single(s => s.Key == "b").Value);
				// LastChange is expected within a minute of now after saving and loading, not as a
				// value carried over from p.
				Assert.True(Math.Abs((DateTime.Now - loaded.LastChange).TotalMinutes) < 1);

				var writer = new StringWriter();
				p.Save(writer);
				Assert.Equal("Oak", Project_V1.Load(new StringReader(writer.ToString())).Name);
			}
		}

		[Fact]
		public void Project_V1EqualsIgnoresSettingOrderButNotValues()
		{
			var p = NewProject("a", "1", "b", "2");
			// Equal despite a different image (three zero bytes) and a reversed setting order;
			// together with the null-image case below, this shows Equals checks that an image is
			// present but not its bytes, and ignores setting positions.
			Assert.True(p.Equals(new Project_V1 { GUID = p.GUID, Name = "Oak", Issuer = "me", Version = "1", CreationTime = p.CreationTime, ReportDate = p.ReportDate, ReportImage = new byte[3], Settings = NewProject("b", "2", "a", "1").Settings }));

			var changed = (Project_V1)p.Clone();
			changed.Settings = NewProject("a", "1", "b", "3").Settings;
			Assert.False(p.Equals(changed));
			// A missing setting counts as a difference as well.
			changed.Settings = NewProject("a", "1").Settings;
			Assert.False(p.Equals(changed));
			Assert.False(p.Equals(NewProject("a", "1", "b", "2")));   // another GUID
			changed.Settings = p.Settings;
			changed.ReportImage = null;
			Assert.False(p.Equals(changed));
		}

		[Fact]
		public void CloneIsShallow()
		{
			var p = NewProject("a", "1");
			var clone = (Project_V1)p.Clone();
			Assert.NotSame(p, clone);
			// The clone shares the Settings collection, so changing it through the clone also
			// changes the original.
			Assert.Same(p.Settings, clone.Settings);
			Assert.True(p.Equals(clone));
		}

		[Fact]
		public void CompanyInfoAndRepositoryInfoSaveAndLoad()
		{
			using (var dir = new TempDir())
			{
				new CompanyInfo { Address = "Street 1", Logo = new byte[] { 9 } }.Save(dir.File("c.xml"));
				var company = CompanyInfo.Load(dir.File("c.xml"));
				Assert.Equal("Street 1", company.Address);
				Assert.Equal(new byte[] { 9 }, company.Logo);

				var writer = new StringWriter();
				new RepositoryInfo { Version = 2 }.Save(writer);
				Assert.Equal(2, RepositoryInfo.Load(new StringReader(writer.ToString())).Version);
			}
		}
	}
}
