/*
 * Joins a List<string> into one string with the platform newline between items. Any other value,
 * null included, shows as empty text. Conversion works one way only, because ConvertBack throws.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;

namespace AlarmConfiguration.Converter
{
    public class ListToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is List<string> s) return string.Join(Environment.NewLine, s);
            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
