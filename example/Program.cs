using System;
using System.Windows.Forms;
using Alrolio.LicenseControl;

namespace Alrolio.LicenseExample
{
	/// <summary>
	/// Prints the local licence and opens the licence dialog: activation, or deactivation with the
	/// argument "deactivate".
	/// </summary>
	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			Console.WriteLine(LicenseAlrolio.LoadLocal());
			Application.EnableVisualStyles();
			if (args.Length > 0 && args[0] == "deactivate")
				Application.Run(new LicenseDialog(LicenseAlrolio.LoadLocal()));
			else
				Application.Run(new LicenseDialog());
		}
	}
}
