/*
 * Collects remote-connection details (server login and password, system identifier, installer
 * passcode, server address and port), starts an MQTT connection with them and stores them per
 * system in the database. On load it prefills every field except the server password from the
 * memory saved for the current system, if any. Key handlers limit the passcode and port to digits
 * and the system identifier to hexadecimal. A TextChanged handler also reverts any identifier text
 * that gets past them, such as pasted text. OK validates all fields before connecting, saving and
 * closing.
 */
using AlarmConfiguration.Database;
using AlarmConfiguration.Extensions;
using AlarmConfiguration.MqttCommunication;
using AlarmConfiguration.RemoteConnectionMemories;
using MahApps.Metro.Controls;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace AlarmConfiguration
{
    /// <summary>
    /// Interaction logic for ConnectRemotelyDialog.xaml
    /// </summary>
    public partial class ConnectRemotelyDialog : MetroWindow
    {
        public ConnectRemotelyDialog()
        {
            InitializeComponent();
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            WindowStyle = WindowStyle.None;
            SystemIdBox.Focus();
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Marks the key as handled, so the box ignores it, unless it is a top-row digit D0–D9 or a
        /// numpad digit. Shift state is not checked here, unlike in the system-id filter.
        /// </summary>
        private void InstallerPasscodeBox_KeyDown(object sender, KeyEventArgs e)
        {
            //only numbers
            e.Handled = !((e.Key >= Key.D0 && e.Key <= Key.D9) || (e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9));
        }

        /// <summary>
        /// Same digit-only filter as the passcode box.
        /// </summary>
        private void ServerPortNumericUpDown_KeyDown(object sender, KeyEventArgs e)
        {
            //only numbers
            e.Handled = !((e.Key >= Key.D0 && e.Key <= Key.D9) || (e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9));
        }

        /// <summary>
        /// Letters A–F pass whatever the Shift state, so both cases get through. Top-row and numpad
        /// digits pass only while neither Shift key is held, which blocks the shifted symbols on
        /// the digit keys.
        /// </summary>
        private void SystemIdBox_KeyDown(object sender, KeyEventArgs e)
        {
            //only hexadecimal
            e.Handled = !((e.Key >= Key.A && e.Key <= Key.F) ||
                          (e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9 && !Keyboard.IsKeyDown(Key.LeftShift) && !Keyboard.IsKeyDown(Key.RightShift)) ||
                          (e.Key >= Key.D0 && e.Key <= Key.D9 && !Keyboard.IsKeyDown(Key.LeftShift) && !Keyboard.IsKeyDown(Key.RightShift)));
        }

        //
        // Check if the text inserted is valid
        //
        private string lastValidText = "";
        /// <summary>
        /// The regex matches only strings made entirely of hex digits, including the empty string.
        /// A match becomes the new lastValidText and clears any tooltip. Otherwise the text is
        /// rolled back and the caret moved to its end. Example: with lastValidText "1A", pasting to
        /// make "1AG" restores "1A" with the caret at 2. The restore raises TextChanged again, but
        /// the restored text matches, so it stops there.
        /// </summary>
        private void SystemIdBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!(sender is TextBox textBox))
                return;

            Regex regex = new Regex("^[0-9A-Fa-f]*$");
            if (regex.IsMatch(textBox.Text))
            {
                lastValidText = textBox.Text;
                textBox.ClearValue(ToolTipProperty);
            }
            else
            {
                textBox.Text = lastValidText;
                textBox.CaretIndex = lastValidText.Length;
            }
        }

        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            // Submission is refused if any field is empty, the port has no value, any of the three
            // controls reports a validation error, or the passcode length differs from
            // UsersGeneral.Length cast to byte. For example, if that length is 4, a 6-digit
            // passcode is refused. Only the passcode box's error display is refreshed on refusal.
            if (string.IsNullOrEmpty(LoginServerBox.Text) ||
                string.IsNullOrEmpty(SystemIdBox.Text) ||
                string.IsNullOrEmpty(PasswordServerBox.Password) ||
                string.IsNullOrEmpty(InstallerPasscodeBox.Password) ||
                string.IsNullOrEmpty(ServerAddressBox.Text) ||
                !ServerPortNumericUpDown.Value.HasValue ||
                Validation.GetHasError(SystemIdBox) ||
                Validation.GetHasError(ServerAddressBox) ||
                Validation.GetHasError(ServerPortNumericUpDown) ||
                InstallerPasscodeBox.Password.Length != (byte)SystemLoaded.System.Instance.UsersGeneral.Length)
            {
                InstallerPasscodeBox.ChangeErrorIfNeededOfInstallerPasscodeBox();

                return;
            }

            // The port is cast from the control's nullable value to ushort, which drops any
            // fractional part.
            MqttConnection.Instance.Connect(SystemIdBox.Text, InstallerPasscodeBox.Password, ServerAddressBox.Text, LoginServerBox.Text, PasswordServerBox.Password, (ushort)ServerPortNumericUpDown.Value.Value);

            // No server password is put in the memory, which is why the load handler leaves that
            // box empty.
            RemoteConnectionMemory remoteConnectionMemory = new RemoteConnectionMemory()
            {
                ServerLogin = LoginServerBox.Text,
                SystemIdentifier = SystemIdBox.Text,
                InstallerCode = InstallerPasscodeBox.Password,
                ServerAddress = ServerAddressBox.Text,
                ServerPort = (ushort)ServerPortNumericUpDown.Value.Value
            };

            // The memory is keyed by the id of the currently loaded system, the same key the load
            // handler reads with.
            int currentSystemId = SystemLoaded.System.Instance.CurrentSystem.Id;
            DatabaseConnection.Instance.RemoteConnectionMemoryUpdate(currentSystemId, remoteConnectionMemory);
            Close();
        }

        private void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            int currentSystemId = SystemLoaded.System.Instance.CurrentSystem.Id;
            RemoteConnectionMemory remoteConnectionMemory = DatabaseConnection.Instance.RemoteConnectionMemory(currentSystemId);

            // With no saved memory the fields keep their XAML defaults.
            if (remoteConnectionMemory != null)
            {
                LoginServerBox.Text = remoteConnectionMemory.ServerLogin;
                SystemIdBox.Text = remoteConnectionMemory.SystemIdentifier;
                InstallerPasscodeBox.Password = remoteConnectionMemory.InstallerCode;
                ServerAddressBox.Text = remoteConnectionMemory.ServerAddress;
                ServerPortNumericUpDown.Value = remoteConnectionMemory.ServerPort;
            }
        }

        /// <summary>
        /// The error state is refreshed on every change and again on losing focus.
        /// </summary>
        private void InstallerPasscodeBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            InstallerPasscodeBox.ChangeErrorIfNeededOfInstallerPasscodeBox();
        }

        private void InstallerPasscodeBox_LostFocus(object sender, RoutedEventArgs e)
        {
            InstallerPasscodeBox.ChangeErrorIfNeededOfInstallerPasscodeBox();
        }
    }
}
