using System.Text.RegularExpressions;
using System.Windows;
using AlarmConfiguration.Database;
using AlarmConfiguration.Resources;
using AlarmConfiguration.UartCommunication;
using MahApps.Metro.Controls;

namespace AlarmConfiguration
{
    /// <summary>
    /// Asks for the installer PIN of the current installation before the panel is reached. The PIN
    /// is kept in PasswordInformation and, when asked to, stored with the installation.
    /// </summary>
    public partial class PasswordDialog : MetroWindow
    {
        public PasswordDialog()
        {
            InitializeComponent();
            PinBox.Focus();
        }

        /// <summary>
        /// The PIN must be digits only and as long as the installation's user codes.
        /// </summary>
        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            var pin = PinBox.Password;
            if (!Regex.IsMatch(pin, "^[0-9]+$"))
            {
                ErrorLabel.Content = Translations.PasswordDialogErrorOnlyDigits;
                return;
            }
            if (pin.Length != (byte)SystemLoaded.System.Instance.UsersGeneral.Length)
            {
                ErrorLabel.Content = Translations.PasswordDialogErrorLength;
                return;
            }

            PasswordInformation.Instance.Password = int.Parse(pin);
            if (RememberCheckBox.IsChecked == true)
            {
                DatabaseConnection.Instance.AlarmSystemPinCodeUpdate(SystemLoaded.System.Instance.CurrentSystem, PasswordInformation.Instance.Password);
            }
            Close();
        }
    }
}
