/*
 * Converts a radian angle to a percentage like InclinationUprootingPercentConverter, but evaluates
 * in degrees with two polynomial bands instead of fixed small-angle steps.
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
	public class InclinationUprootingPercentConverter2 : IValueConverter
	{
		#region IValueConverter Members

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Rounding happens in radians before conversion, so 0.1 becomes about 5.7296 degrees.
			var val = RadianToDegree(Math.Round((double)value, 3));

			if(val == 0)
				return 0.0;

			double[] factors;
			
			if(val <= 36.05)
				factors = new double[] { 0.0, 3.57859, -0.17576, 0.00542, -6.29261E-05 };
			else if(val <= RadianToDegree(2.50))
				factors = new double[] { 15.463, 1.05804, -0.00428, 0.0000039901, 0.00000000623898};
			else
				throw new ArgumentOutOfRangeException("value", "Invalid vlaue (range between 0 and 2.5)");

			// Here factors run from the constant up to the fourth power, the reverse of the other
			// converter; 5.7296 degrees gives about 15.686, returned as 15.7.
			return Math.Round(factors[0] + factors[1] * val + factors[2] * Math.Pow(val, 2) + factors[3] * Math.Pow(val, 3) + factors[4] * Math.Pow(val, 4), 1);
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}

		#endregion

		private double RadianToDegree(double angle)
		{
			return (angle * (180.0 / Math.PI));
		}
	}
}
