using Alrolio.LicenseControl;
using Alrolio.Model;

namespace Alrolio.Report
{
	/// <summary>
	/// What the report view model reads of its host: the caller sets the project and the company
	/// info file before it creates the view model.
	/// </summary>
	public static class App
	{
		public static Project_V1 Project { get; set; }

		public static string CompanyInfoFileName { get; set; }

		/// <summary>
		/// True only with a valid local licence whose time and version limits are not reached.
		/// </summary>
		public static bool IsLicensed
		{
			get
			{
				LicenseAlrolio license = LicenseAlrolio.LoadLocal();
				return license.IsValid() && !license.IsTimeLimitReached() && !license.IsVersionLimitReached();
			}
		}
	}
}
