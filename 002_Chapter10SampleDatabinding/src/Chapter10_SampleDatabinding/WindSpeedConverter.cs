/*
 * Formats a bound wind speed for display by appending " mph" to the value's text. For example,
 * 12.0 becomes "12 mph". ConvertBack returns null.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Chapter10_SampleDatabinding
{
    public class WindSpeedConverter : IValueConverter
    {
        public WindSpeedConverter()
        {
        }

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value.ToString() + " mph";

        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion
    }

}
