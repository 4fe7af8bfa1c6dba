/*
 * Log page for the USB serial link. Get empties the shared model and, if connected, sends one
 * COMMAND_LOG_GET carrying the start number and count. A folder picker builds a target path, and
 * Save writes the model's entries there as tab-separated text or semicolon CSV, depending on which
 * extension appears in the path. Both the picker and Save check write access to the target
 * directory and fall back to the picker when access is missing.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using AlarmConfiguration.FileSecurity;
using CsvHelper;
using CsvHelper.Configuration;
using Microsoft.Win32;

namespace AlarmConfiguration.Log
{
    public partial class LogEntryUsbPage : Page
    {
        public LogEntryUsbPage()
        {
            InitializeComponent();
            LogEntryModel.Instance.LogChanged += LogChanged;
            // Listens only while shown, so the shared model holds no page that was left.
            this.Loaded += (s, e) => { LogEntryModel.Instance.LogChanged -= LogChanged; LogEntryModel.Instance.LogChanged += LogChanged; };
            this.Unloaded += (s, e) => LogEntryModel.Instance.LogChanged -= LogChanged;
            this.DataContext = LogEntryModel.Instance;

            // Saving writes only when the path contains ".txt" or ".csv"; the default path saves
            // text.
            FilePathBox.Text = @"C:\alarm_configurator_log.txt";
        }

        private void LogChanged(object sender, EventArgs e)
        {
        }

        private async void LogGetClicked(object sender, System.Windows.RoutedEventArgs e)
        {
            // The model is emptied even when the link is not connected, so the grid clears either
            // way.
            LogEntryModel.Instance.Clear();
            if (AlarmConfiguration.UartCommunication.Communication.Instance.IsConnected())
            {
                var start = (ushort)StartNumericUpDown.Value;
                var count = (ushort)CountNumericUpDown.Value;

                // The payload holds start, then count, as 16-bit values in BitConverter's byte
                // order; on little-endian hardware, start 10 and count 5 give 0A 00 05 00.
                var payload = new byte[4];
                Array.Clear(payload, 0, 4);
                Array.Copy(BitConverter.GetBytes(start), 0, payload, 0, 2);
                Array.Copy(BitConverter.GetBytes(count), 0, payload, 2, 2);
                AlarmConfiguration.UartCommunication.Communication.Instance.SendCommand(AlarmConfiguration.Structs.Commands.COMMAND_LOG_GET, payload);
            }
        }

        private void ButtonOpenFile_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = "c:\\";
            openFileDialog.Filter = "csv files (*.csv)|*.csv|txt files (*.txt)|*.txt";
            openFileDialog.ValidateNames = false;
            openFileDialog.CheckFileExists = false;
            openFileDialog.CheckPathExists = true;

            // The placeholder name lets a file dialog act as a folder picker: with name and
            // existence checks off, accepting it returns the chosen folder plus that name.
            openFileDialog.FileName = "Folder Selection";
            if (openFileDialog.ShowDialog() == true)
            {
                var path = openFileDialog.FileName;
                if (path.Contains("Folder Selection"))
                {
                    // Strips the placeholder plus any four-character extension, which is 21
                    // characters; for example, D:\logs\Folder Selection.txt becomes D:\logs and
                    // then D:\logs\alarm_configurator_log.txt.
                    path = path.Remove(path.Length - ("\\Folder Selection.txt").Length);

                    path += @"\alarm_configurator_log.txt";
                    var pathDirectory = new DirectoryInfo(Path.GetDirectoryName(path));
                    var acl = new CurrentUserSecurity();
                    if (acl.HasAccess(pathDirectory, System.Security.AccessControl.FileSystemRights.WriteData))
                    {
                        FilePathBox.Text = path;
                    }
                    else
                    {
                        System.Windows.MessageBox.Show(AlarmConfiguration.Resources.Translations.LogEntryFilePermission, AlarmConfiguration.Resources.Translations.LogEntryWarning, MessageBoxButton.OK, MessageBoxImage.Error);
                        // The dialog reopens again and again until the user picks a writable
                        // folder or cancels.
                        ButtonOpenFile_Click(sender, e);
                    }
                }
                else
                {
                    // A file name chosen directly is used as it is, without the access check.
                    FilePathBox.Text = path;
                }

            }
        }

        private void ButtonSaveFile_Click(object sender, RoutedEventArgs e)
        {
            var path = FilePathBox.Text;

            var pathDirectory = new DirectoryInfo(Path.GetDirectoryName(path));
            var acl = new CurrentUserSecurity();
            if (acl.HasAccess(pathDirectory, System.Security.AccessControl.FileSystemRights.WriteData))
            {
                // The two checks are independent substring tests: a path containing neither writes
                // nothing, and a path containing both, such as log.txt.csv, is written twice and
                // ends up as CSV.
                if (path.Contains(".txt"))
                {
                    using (StreamWriter writer = new StreamWriter(path))
                    {
                        for (int i = 0; i < LogEntryModel.Instance.LogSettings.Count; i++)
                        {
                            var log = LogEntryModel.Instance.LogSettings[i];
                            // One tab-separated line per entry, with the DateTime and numbers
                            // formatted in the current culture.
                            var line = log.Num + "\t"
                            + "Date: " + log.DateTime + "\t"
                            + "Code: " + log.Code + "\t"
                            + "CodeName: " + log.CodeName + "\t"
                            + "PartitionNum: " + log.PartitionNum + "\t"
                            + "PartitionName: " + log.PartitionName + "\t"
                            + "ZoneUser: " + log.ZoneUser + "\t"
                            + "ZoneUserName: " + log.ZoneUserName;
                            writer.WriteLine(line);
                        }
                    }
                }

                if (path.Contains(".csv"))
                {
                    // Uses a semicolon delimiter and the current culture; each entry becomes one
                    // record of its public properties under a header row.
                    var csvConfig = new CsvConfiguration(CultureInfo.CurrentCulture)
                    {
                        Delimiter = ";",
                        Encoding = System.Text.Encoding.UTF8
                    };

                    using (StreamWriter writer = new StreamWriter(path))
                    using (CsvWriter csvWriter = new CsvWriter(writer, csvConfig, false))
                    {
                        csvWriter.WriteRecords(LogEntryModel.Instance.LogSettings);
                    }
                }
            }
            else
            {
                System.Windows.MessageBox.Show(AlarmConfiguration.Resources.Translations.LogEntryFilePermission, AlarmConfiguration.Resources.Translations.LogEntryWarning, MessageBoxButton.OK, MessageBoxImage.Error);
                // After the warning the picker reopens, but nothing is saved until Save is clicked
                // again.
                ButtonOpenFile_Click(sender, e);
            }
        }
    }
}
