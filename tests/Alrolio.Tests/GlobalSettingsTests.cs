/*
 * Tests of GlobalSettings, reading and writing the application's key under the current user's
 * registry hive directly and cleaning up afterwards. They cover the default data folder that
 * InitApplication creates, its removal of the ProjectControlAllwaysOpen value, and round trips of
 * the update check time and interval.
 */
using System;
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace Alrolio.Tests
{
	public class GlobalSettingsTests
	{
		/// <summary>
		/// CreateSubKey opens the key and creates it if absent, so the tests never run into a
		/// missing key.
		/// </summary>
		static RegistryKey Key() { return Registry.CurrentUser.CreateSubKey(@"Software\BRINOZA\ALROLIO"); }

		[Fact]
		public void InitApplicationCreatesTheDataFolderOnceAndKeepsAStoredPath()
		{
			Key().DeleteValue("AlrolioProjectRepositoryPath", false);
			Key().SetValue("ProjectControlAllwaysOpen", "1");

			GlobalSettings.InitApplication();

			var path = GlobalSettings.AlrolioProjectRepositoryPath;
			Assert.Equal(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BRINOZA", "ALROLIO", "Data"), path);
			Assert.True(Directory.Exists(path));
			// InitApplication removes this value.
			Assert.Null(Key().GetValue("ProjectControlAllwaysOpen"));

			// A stored path survives a second call to InitApplication.
			GlobalSettings.AlrolioProjectRepositoryPath = "/somewhere/else";
			GlobalSettings.InitApplication();
			Assert.Equal("/somewhere/else", GlobalSettings.AlrolioProjectRepositoryPath);
			Key().DeleteValue("AlrolioProjectRepositoryPath", false);
		}

		[Fact]
		public void LastCheckRoundTripsAndTheIntervalDefaultsToWeekly()
		{
			Key().DeleteValue("AlrolioUpdateLastCheck", false);
			// With no value stored, the time reads as default(DateTime).
			Assert.Equal(new DateTime(), GlobalSettings.AlrolioUpdateLastCheck);
			var when = new DateTime(2024, 3, 4, 5, 6, 7, DateTimeKind.Utc);
			GlobalSettings.AlrolioUpdateLastCheck = when;
			Assert.Equal(when, GlobalSettings.AlrolioUpdateLastCheck);
			// The kind survives the round trip, so a UTC time does not come back as local time.
			Assert.Equal(DateTimeKind.Utc, GlobalSettings.AlrolioUpdateLastCheck.Kind);

			Key().DeleteValue("AlrolioUpdateInterval", false);
			// Weekly is returned when no value is stored.
			Assert.Equal("Weekly", GlobalSettings.AlrolioUpdateInterval);
			GlobalSettings.AlrolioUpdateInterval = "Daily";
			Assert.Equal("Daily", GlobalSettings.AlrolioUpdateInterval);
			Key().DeleteValue("AlrolioUpdateInterval", false);
		}
	}
}
