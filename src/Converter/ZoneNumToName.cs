/*
 * Replaces the three reserved numbers 101, 102 and 103 with fixed user-role labels. Every other
 * int passes through unchanged.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace AlarmConfiguration.Converter
{
    public class ZoneNumToName : IValueConverter
    {
        private const int MAIN_USER = 101;
        private const int ADMINISTRATOR_USER = 102;
        private const int INSTALLER_USER = 103;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A value that is not an int, null included, is returned as is rather than rejected.
            if (!(value is int)) return value;
            switch ((int) value)
            {
                case MAIN_USER:
                    return "Użytkownik główny";
                case ADMINISTRATOR_USER:
                    return "Administrator";
                case INSTALLER_USER:
                    return "Instalator";
                default:
                    return value;
            }
        }

        /// <summary>
        /// The input comes back unchanged, so a label is not turned back into its number.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
