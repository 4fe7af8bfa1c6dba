/*
 * Maps a true bool to Hidden, which keeps the element's layout space, and maps anything else,
 * including null or a non-bool, to Visible. ConvertBack returns false only for Visible, so Hidden
 * and Collapsed both give true.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace AlarmConfiguration.Converter
{
    public class InvertedBooleanToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (value is bool && (bool) value) ? Visibility.Hidden : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (value is Visibility && (Visibility) value == Visibility.Visible) ? false : true;
        }
    }
}
