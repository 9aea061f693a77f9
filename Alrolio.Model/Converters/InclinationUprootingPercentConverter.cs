/*
 * Maps a rotation angle in radians to a percentage value for data binding, using fixed steps for
 * very small angles and a fourth-degree polynomial chosen by range above 0.02.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Alrolio.Model.Converters
{
	/// <summary>
	/// Converts angular rotation [Rad(I)] in percentage of turning-out.
	/// </summary>
	[ValueConversion(typeof(double), typeof(double))]
	public class InclinationUprootingPercentConverter : IValueConverter
	{
		#region IValueConverter Members

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Input must be a boxed double; it is rounded to three decimals first, so 0.0054
			// becomes 0.005 and returns 3.1.
			var val = Math.Round((double)value, 3);

			if (val == 0)
				return 0.0;

			// value between 0.0 and 0.005
			if (val <= 0.005)
				return 3.1;

			if (val < 0.01)
				return 5.5;

			// Value between 0.01 and 0.02
			if (val < 0.02)
				return 7.5;

			double[] factors;

			// Value between 0.02 and 0.15
			if (val <= 0.15)
				factors = new double[] { -4.7179456E+04, 1.98757446E+04, -3.2411768E+03, 3.87671255E+02, 8.9120407E-01 };
			// Value between 0.15 and 0.49
			else if (val <= 0.49)
				factors = new double[] { 1.72538245E+02, -7.7625381E+01, -1.24666140E+02, 1.63484197E+02, 7.6137670800E+00 };
			// Value between 0.49 and 2.5
			else if (val <= 2.50)
				factors = new double[] { 9.0115208E-01, 2.62410434E+00, -4.0603272E+01, 1.04288212E+02, 1.68472898E+01 };
			else
				throw new ArgumentOutOfRangeException("value", "Invalid vlaue (range between 0 and 2.5)");

			// Here factors lists coefficients from the fourth power down to the constant; for val
			// 0.1 the sum is about 22.404, which is rounded to 22.4.
			return Math.Round(factors[4] + factors[3] * val + factors[2] * Math.Pow(val, 2) + factors[1] * Math.Pow(val, 3) + factors[0] * Math.Pow(val, 4), 1);
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}

		#endregion
	}
}
