/*
 * Shows progress while settings move between the program and the device over MQTT. The constructor
 * starts a 50 ms dispatcher timer for elapsed time. It replaces any earlier subscribers of the
 * connection's message-number event with its own progress handler. Each message-number change
 * updates the bar, percentage and time estimate, and closes the window if the client has
 * disconnected or no messages are expected. Once the queue is empty and the count has been
 * reached, it closes and reports a finished download or upload. Closing by any route stops the
 * timer, stops sending and resets the progress type to Scan.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using AlarmConfiguration.Annotations;
using AlarmConfiguration.MqttCommunication;
using AlarmConfiguration.Resources;
using MahApps.Metro.Controls;

namespace AlarmConfiguration.LoadFromDevice {
    /// <summary>
    /// Interaction logic for LoadFromDeviceProgress.xaml
    /// </summary>
    public partial class LoadFromDeviceProgress : MetroWindow {
        private DispatcherTimer timer;
        private DateTime       start;

        public LoadFromDeviceProgress () {
            InitializeComponent ();
            // Tied to the current dispatcher, so Tick runs on the UI thread at Background
            // priority.
            timer         = new DispatcherTimer ( TimeSpan.FromMilliseconds ( 50 ), DispatcherPriority.Background, Timer_Tick, Dispatcher.CurrentDispatcher );
            timer.IsEnabled = true;
            start           = DateTime.Now;
            // Clearing first keeps handlers from an earlier progress window from still firing on
            // this transfer.
            MqttConnection.Instance.CurrentMessageNumberChangedClear ();
            MqttConnection.Instance.CurrentMessageNumberChanged += UpdateProgressBar;
        }

        void Timer_Tick (object sender, EventArgs e) {
            TimeSpan elapsedTime = DateTime.Now - start;
            // The colons are escaped because TimeSpan custom formats treat them as literals only
            // when escaped.
            DurationTextBlock.Text = $@"{Translations.Duration}: {elapsedTime:hh\:mm\:ss}";
        }

        private void UpdateProgressBar (object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            if ( !MqttConnection.Instance.Client.IsConnected ) {
                Close ();
                return;
            }
            int allMessagesAmount = MqttConnection.Instance.AllMessagesAmount;
            // A total of zero means nothing is being transferred, so the window closes rather than
            // dividing by it.
            if ( allMessagesAmount == 0 ) {
                Close ();
                return;
            }
            double currentMessageNumber = MqttConnection.Instance.CurrentMessageNumber.Value;
            UpdateProgress.Value   = currentMessageNumber;
            UpdateProgress.Maximum = allMessagesAmount;

            // The percentage is rounded to two places. For example, 30 of 120 shows "30/120
            // (25%)".
            ProgressTextBlock.Text = Translations.Downloaded + $": {currentMessageNumber}/{allMessagesAmount} " + $@"({Math.Round ( (currentMessageNumber / ( allMessagesAmount == 0 ? 1 : allMessagesAmount )) * 100, 2 )}%)";
            // The estimate counts one second per remaining message, so 90 left shows 00:01:30.
            TimeLeftTextBlock.Text = Translations.EstimatedTime + ": " + $"{TimeSpan.FromSeconds ( (allMessagesAmount - currentMessageNumber) ):hh\\:mm\\:ss}";

            AnnounceLoadCompletedWhenCompleted ();
        }

        private void AnnounceLoadCompletedWhenCompleted () {
            // All three conditions must hold. The positive-total check keeps an empty run from
            // counting as complete.
            if ( MqttConnection.Instance.DeviceSettingsMessageQueue.Count () == 0 && MqttConnection.Instance.CurrentMessageNumber >= MqttConnection.Instance.AllMessagesAmount && MqttConnection.Instance.AllMessagesAmount > 0 ) {
                System.Threading.Thread.Sleep ( 200 );
                // Closing ends the download or upload (ProgMqttType goes back to Scan), so the type
                // is taken first.
                var progressType = SystemLoaded.System.Instance.ProgMqttType;
                Close ();
                if ( progressType == SystemLoaded.System.ProgressType.Download )
                    MessageBox.Show ( Translations.LoadSettingsCompleted, Translations.LoadSettingsCompletedTitle, MessageBoxButton.OK, MessageBoxImage.Information );
                if ( progressType == SystemLoaded.System.ProgressType.Upload )
                    MessageBox.Show ( Translations.UploadSettingsCompleted, Translations.LoadSettingsCompletedTitle, MessageBoxButton.OK, MessageBoxImage.Information );
            }
        }

        [UsedImplicitly]
        private void Cancel_Click ( object sender, RoutedEventArgs e ) {
            // Closing also fires MetroWindow_Closed, which runs the same stop and resets the
            // progress type.
            Close ();
            MqttConnection.Instance.StopSendingMessages ();
        }

        [UsedImplicitly]
        private void MetroWindow_Closed ( object sender, EventArgs e ) {
            // Runs for every way the window closes, including completion and disconnect, so
            // sending stops in each case, and remote polling resumes. The duration timer stops
            // with it.
            timer.Stop ();
            MqttConnection.Instance.StopSendingMessages ();
            SystemLoaded.System.Instance.ProgMqttType = SystemLoaded.System.ProgressType.Scan;
        }
    }
}
