/*
 * Tests of AlrolioReportViewModel against the project in Data/ReportProject.xml, which becomes
 * App.Project before each test. The constructor switches to the invariant culture so that numbers
 * format with a dot, and Dispose restores the thread culture. Set edits one existing setting of
 * that project. Because the view model reads settings each time a getter runs, a change made after
 * construction already shows on the next read, and the tests depend on that.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Alrolio.Model;
using Alrolio.Report;
using OxyPlot.Annotations;
using OxyPlot.Series;
using WPFLocalizeExtension.Engine;
using Xunit;

namespace Alrolio.Tests
{
	/// <summary>
	/// The report of Data/ReportProject.xml: pulling steps of 0.5 t and 1 t, step 2 chosen,
	/// inclination and tension sensor 1, SIA step 1, 20 m/s wind, 1013 mb at 20 °C (air density
	/// 101300 / (287.058 · 293.15) = 1.2038 kg/m³), crown 100 m² pruned to 80 m², force centre
	/// 10 m pruned to 8 m.
	/// </summary>
	public class ReportTests : IDisposable
	{
		/// <summary>
		/// Captured before the constructor changes the culture, so Dispose can restore it.
		/// </summary>
		readonly CultureInfo _culture = Thread.CurrentThread.CurrentCulture;
		/// <summary>
		/// xUnit creates a new instance for every test, so the project is loaded fresh each time
		/// and changes made through Set never carry over into another test.
		/// </summary>
		readonly Project_V1 _project = Project_V1.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "ReportProject.xml"));

		public ReportTests()
		{
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
			LocalizeDictionary.Instance.Culture = CultureInfo.InvariantCulture;
			App.Project = _project;
			// No company info file is set, so CompanyAddress and CompanyLogo start out null.
			App.CompanyInfoFileName = null;
		}

		public void Dispose()
		{
			Thread.CurrentThread.CurrentCulture = _culture;
		}

		void Set(string key, string value)
		{
			// Single throws if the key is missing or appears twice, so a mistyped key fails the
			// test instead of silently doing nothing.
			_project.Settings.Single(s => s.Key == key).Value = value;
		}

		[Fact]
		public void ReportTextsComeFromTheSettings()
		{
			var report = new AlrolioReportViewModel();
			Assert.Equal("Oak at the mill", report.ProjectName);
			Assert.Equal("17", report.TreeNumber);
			Assert.Equal("20 m", report.Height);
			Assert.Equal("1013 mb", report.AirPressure);
			Assert.Equal("100 m²", report.CrownArea);
			Assert.Equal("Stadt", report.Location);
			Assert.Equal("50 cm (3 cm Rindenstärke, 2 m)", report.Dtrunk);
			Assert.Equal("8 (20 m/s)", report.WindspeedInBft);
			Assert.Equal("2 (1 t)", report.PullingStepNumber);
			// A location value the view model does not recognise produces an empty text.
			Set("cBoxGelaendefaktor", "Unknown");
			Assert.Equal("", report.Location);
		}

		[Fact]
		public void SafetyFigures()
		{
			var report = new AlrolioReportViewModel();
			Assert.Equal("180 %", report.SecurityBasic);
			Assert.Equal("150 %", report.SecurityAgainstUprooting);
			Assert.Equal("150 %", report.SecurityAgainstRupture);
			Assert.Equal("30 %", report.BrakeSecurity);
			// Moment 0.5 · (10 − 2) m · 100 m² · 0.25 · 0.5 kg/m³ · (20 m/s)² / 1000 = 20 kNm: the
			// worked example of the getter's comment, Dr ≈ 48.73 cm.
			Assert.Equal("48.73 cm", report.RemainingWallThickness);
			Set("txtFestigkeit", "0.1");
			Assert.Equal("0 cm", report.RemainingWallThickness);
			// An empty input shows ??? in place of the number instead of throwing.
			Set("txtBruchSichDehnung12", "");
			Assert.Equal("??? %", report.SecurityAgainstRupture);
		}

		[Fact]
		public void AfterPruningFiguresAndWhichBlockShows()
		{
			var report = new AlrolioReportViewModel();
			Assert.Equal("80 m² (-20 %)", report.CrownAreaAfterPruning);
			Assert.Equal("8 m (-2 m)", report.ForceCenterAfterPruning);
			Assert.Equal("18 m (-2 m)", report.TreeHeightAfterPruning);
			Assert.Equal("3 kNm", report.TorsionMomentAfterPruning);
			// Wind moment after pruning 80 · 8 · 0.25 · 1.2038 · 20² / 2 / 10000 = 3.852: uprooting
			// 20 / 3.852 = 5.19, rupture 0.25 / (0.040 / 2) · 1 t / (3.852 / 5 m) = 16.22.
			Assert.Equal("519 %", report.SecurityAgainstUprootingAfterPruning);
			Assert.Equal("1622 %", report.SecurityAgainstRuptureAfterPruning);
			// With both sensors set, the combined block shows and the two single blocks stay
			// hidden.
			Assert.True(report.ShowSecurityAgainstUprootingRuptureAfterPruning);
			Assert.False(report.ShowSecurityAgainstUprootingAfterPruning);
			Assert.False(report.ShowSecurityAgainstRuptureAfterPruning);

			// Without the tension sensor, the rupture figure falls to 0 % and the uprooting-only
			// block takes over.
			Set("comboBoxTensionSensor", "");
			Assert.Equal("0 %", report.SecurityAgainstRuptureAfterPruning);
			Assert.False(report.ShowSecurityAgainstUprootingRuptureAfterPruning);
			Assert.True(report.ShowSecurityAgainstUprootingAfterPruning);

			// An empty torsion moment hides every after-pruning value, including the uprooting
			// block.
			Set("textBoxTorsionMomentAfterPruning", "");
			Assert.False(report.ShowAfterPruningValues);
			Assert.False(report.ShowSecurityAgainstUprootingAfterPruning);
		}

		[Fact]
		public void InclinationAndDistensionChartsStartAtTheOrigin()
		{
			var report = new AlrolioReportViewModel();
			var inclination = (LineSeries)report.PModelInclination.Series.Single();
			Assert.Equal("Schrägstellung 1, S=150%", inclination.Title);
			// Each series starts at an added origin, followed by the two pulling steps of 0.5 t
			// and 1 t, shown here as 500 and 1000.
			Assert.Equal(new[] { 0, 500.0, 1000 }, inclination.Points.Select(p => p.X));
			Assert.Equal(new[] { 0, 0.1, 0.2 }, inclination.Points.Select(p => p.Y));

			var distension = (LineSeries)report.PModelDistension.Series.Single();
			Assert.Equal("Relative Auszugskraft 1, S=150%, l=200mm", distension.Title);
			Assert.Equal(new[] { 0, 20.0, 40 }, distension.Points.Select(p => p.Y));
		}

		[Fact]
		public void WindspeedChartHasAMiddlePointAtTheActualSpeedAndPruningCurvesOnlyWithPruningValues()
		{
			var report = new AlrolioReportViewModel();
			var model = report.PModelWindspeed;
			Assert.Equal(new[] { "Aufreißfestigkeit", "Bruchsicherheit", "Aufreißfestigkeit nach Kronenpflege", "Bruchsicherheit nach Kronenpflege" }, model.Series.Select(s => s.Title));
			var uprooting = (LineSeries)model.Series[0];
			Assert.Equal(17, uprooting.Points.Count);
			// The first five speeds are 15, 17, 19, the actual 20 and then 21: the actual speed is
			// inserted between the two-step points.
			Assert.Equal(new[] { 15, 17, 19, 20.0, 21 }, uprooting.Points.Take(5).Select(p => p.Y));
			// Safety falls with the square of the speed.
			Assert.Equal(uprooting.Points[0].X * 15 * 15 / (20 * 20), uprooting.Points[3].X, 10);
			// The single horizontal line marks the actual wind speed of 20 m/s.
			Assert.Equal(20, ((LineAnnotation)model.Annotations.Single()).Y);

			Set("textBoxPruningCrownArea", "");
			// Without a pruning crown area, only the two curves before pruning remain.
			Assert.Equal(2, report.PModelWindspeed.Series.Count);
		}

		[Fact]
		public void WithoutAnInclinationSensorTheRupturePointsAtTheActualSpeedUseThatSpeed()
		{
			// Set before construction; with no inclination sensor, only the rupture curves are
			// drawn.
			Set("comboBoxInclinationSensor", "");
			var report = new AlrolioReportViewModel();
			var model = report.PModelWindspeed;
			Assert.Equal(new[] { "Bruchsicherheit", "Bruchsicherheit nach Kronenpflege" }, model.Series.Select(s => s.Title));
			var rupture = (LineSeries)model.Series[0];
			// Here the points at index 2 and 3 are speed 19 and the actual speed 20.
			Assert.Equal(new[] { 19, 20.0 }, rupture.Points.Skip(2).Take(2).Select(p => p.Y));
			Assert.Equal(rupture.Points[2].X * 19 * 19 / (20 * 20), rupture.Points[3].X, 10);
			var afterPruning = (LineSeries)model.Series[1];
			// At the actual speed, the after-pruning curve matches the report's percentage when
			// rounded the same way.
			Assert.Equal(report.SecurityAgainstRuptureAfterPruning, Math.Round(afterPruning.Points[3].X * 100) + " %");
		}

		[Fact]
		public void CompanyAddressAndLogoComeFromTheCompanyInfoFile()
		{
			var report = new AlrolioReportViewModel();
			// Both stay null while App.CompanyInfoFileName is null.
			Assert.Null(report.CompanyAddress);
			Assert.Null(report.CompanyLogo);
			using (var dir = new TempDir())
			{
				new CompanyInfo { Address = "Mill Lane 1", Logo = new byte[] { 5 } }.Save(dir.File("company.xml"));
				// Set after the view model exists, so the file is read when the getters run, not
				// in the constructor.
				App.CompanyInfoFileName = dir.File("company.xml");
				Assert.Equal("Mill Lane 1", report.CompanyAddress);
				Assert.Equal(new byte[] { 5 }, report.CompanyLogo);
			}
		}

		[Fact]
		public void WithoutALicenceTheTitleCarriesTheEvaluationMark()
		{
			var report = new AlrolioReportViewModel();
			// With IsLicensed false, the title ends with the evaluation mark after the project
			// name.
			Assert.False(report.IsLicensed);
			Assert.Equal("ALROLIO - Report Oak at the mill   === Evaluation Copy ===", report.ReportTitle);
		}
	}
}
