/*
 * Dialog that edits the number of attempts, stored as a string in the application settings,
 * through a numeric up-down control. OK writes the control's value back as text and saves it.
 */
using AlarmConfiguration.Resources;
using MahApps.Metro.Controls;
using System.Windows;

namespace AlarmConfiguration
{
    /// <summary>
    /// Interaction logic for NumberOfAttemptsOptions.xaml
    /// </summary>
    public partial class NumberOfAttemptsOptions : MetroWindow
    {
        public NumberOfAttemptsOptions()
        {
            InitializeComponent();
            WindowStartupLocation = WindowStartupLocation.CenterScreen;

            // A stored string that does not parse as a double makes the control show 3.
            if (!double.TryParse(Properties.Settings.Default.NumberOfAttempts, out double numberOfAttempts))
            {
                numberOfAttempts = 3;
                Properties.Settings.Default.NumberOfAttempts = NumberOfAttemptsUpDown.Value.ToString();
                Properties.Settings.Default.Save();
            }

            NumberOfAttemptsUpDown.Value = numberOfAttempts;
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OK_Click(object sender, RoutedEventArgs e)
        {
            // Value is nullable, so an empty control saves an empty string, which the
            // constructor's parse then rejects the next time the dialog opens.
            Properties.Settings.Default.NumberOfAttempts = NumberOfAttemptsUpDown.Value.ToString();
            Properties.Settings.Default.Save();
            MessageBox.Show(Translations.NumberOfAttemptsChangedInfo);

            Close();
        }
    }
}
