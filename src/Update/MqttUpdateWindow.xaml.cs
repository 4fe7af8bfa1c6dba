/*
 * Window for starting a package update over the broker. The constructor fills the server, port and
 * package fields from settings. The Start button passes those fields and the package files to the
 * shared update service. Progress reported through the shared update model's change events drives
 * the progress bar, and edits to any field rebuild the displayed download URL.
 */
using AlarmConfiguration.MqttCommunication;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace AlarmConfiguration.Update
{
    public partial class MqttUpdateWindow
    {
        private PackageFiles _packageFiles;

        public MqttUpdateWindow(string packageName, PackageFiles packageFiles)
        {
            InitializeComponent();

            UpdateModel.Instance.PropertyChanged += UpdateProgressBar;
            // The shared model must not keep a closed window alive or update its controls.
            Closed += (s, e) => UpdateModel.Instance.PropertyChanged -= UpdateProgressBar;
            _packageFiles = packageFiles;
            ServerTextBox.Text = Properties.Settings.Default.UpdateServer;
            PortNumericUpDown.Value = int.Parse(HttpCommunication.HttpConnection.ApiPort);
            PackageTextBox.Text = packageName;
        }

        private void Start_Clicked(object sender, RoutedEventArgs e)
        {
            // The port control holds a double?, which is cast to ushort for the update call.
            MqttUpdate.Instance.Update(_packageFiles, ServerTextBox.Text, PackageTextBox.Text, (ushort)PortNumericUpDown.Value);
        }

        private void UpdateProgressBar(object sender, PropertyChangedEventArgs e)
        {
            // The panel's progress arrives on the broker's thread.
            Dispatcher.Invoke(() =>
            {
                // Null progress and values above 100 are ignored, so the bar keeps its last value.
                if (UpdateModel.Instance.Progress != null && UpdateModel.Instance.Progress <= 100)
                {
                    // Progress is a percentage scaled to a maximum of 1, so 40 becomes 0.4.
                    UpdateProgress.Value = (double)UpdateModel.Instance.Progress / 100;
                    UpdateProgress.Maximum = 1;
                }
            });
        }

        public void UpdateUrl()
        {
            try
            {
                // The label may not exist yet when a field changes, so the URL is written only
                // once it does.
                if (CombineUrlLabel != null)
                    CombineUrlLabel.Text = $"https://{ServerTextBox.Text}:{(int)PortNumericUpDown.Value.Value}/{HttpCommunication.Services.PackageService.PackagePath}/{PackageTextBox.Text}";
            }
            catch
            {

            }
        }

        private void ServerTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            UpdateUrl();
        }

        private void PackageTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            UpdateUrl();
        }

        private void PortNumericUpDown_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            UpdateUrl();
        }
    }
}
