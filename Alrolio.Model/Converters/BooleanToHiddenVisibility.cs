using System;

using System.Windows;
using System.Windows.Data;

namespace Alrolio.Model.Converters
{
	public class BooleanToHiddenVisibility : IValueConverter
	{
		#region IValueConverter Members

		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			var visibility = Visibility.Visible;
			try
			{
				// The text of value is parsed, ignoring case. Null or unparsable input keeps
				// Visible, and false gives Hidden.
				if (Boolean.Parse(value.ToString()))
					visibility = Visibility.Visible;
				else
					visibility = Visibility.Hidden;
			}
			catch (Exception)
			{
			}
			return visibility;
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// Hands back the incoming value as it is, not a bool.
			return value;
		}

		#endregion
	}
}
