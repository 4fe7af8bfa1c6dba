/*
 * Wires the menu tree to page navigation and moves configuration between the local database and an
 * alarm device, either over a UART port or remotely over MQTT. The constructor subscribes the
 * window to events of shared singletons: upload progress, port loss, password rejection, online
 * state, pings and module status. Every one of those subscriptions is removed when the window
 * closes. The action handlers try the UART link first, fall back to MQTT when Settings reports
 * online, and otherwise show a connection error. A 500 ms timer tracks idle time on the UART link,
 * prompting after 10 minutes and closing the port after 12.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using AlarmConfiguration.Database;
using AlarmConfiguration.Diagnostic;
using AlarmConfiguration.MqttCommunication;
using AlarmConfiguration.Resources;
using AlarmConfiguration.UartCommunication;
using AlarmConfiguration.VersionFirmware;
using MahApps.Metro.Controls;
using AlarmConfiguration.LoadFromDevice;
using AlarmConfiguration.MsgBoxEx;
using System.Timers;

namespace AlarmConfiguration
{
    using System = AlarmConfiguration.SystemLoaded.System;

    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : MetroWindow
    {
        /// <summary>
        /// Idle-time reference for TimerOnElapsed. It is reset by mouse movement (only while no
        /// timeout prompt is open), by the Connect and Connect remotely clicks, and by the prompt's
        /// Yes answer.
        /// </summary>
        private DateTime LastTimeActive { get; set; } = DateTime.Now;

        public MainWindow()
        {
            InitializeComponent();
            // TreeView_OnSelectedItemChanged casts DataContext back to this same menu source to
            // turn a selection into a page.
            DataContext = TreeViewMenuSource.Instance;
            System.Instance.UploadProgressEvent += UploadProgress;

            // Kept in a local so the Closed handler can unsubscribe the same delegate instance; a
            // second identical lambda would not match and would stay attached. It also drops a
            // live MQTT session whenever the UART port reports a disconnect.
            EventHandler disconnected = (s, e) =>
            {
                Application.Current.Dispatcher.Invoke(delegate
                {
                    SetButtonType(ButtonType.Disconnected);
                    if (Settings.Instance.Connected) MqttConnection.Instance.Disconnect();
                });
            };
            UartCommunication.Communication.Instance.Disconnected += disconnected;

            // System.Timers.Timer fires on a thread-pool thread. Its handler marshals to the UI
            // thread before touching controls or session state. A tick every 500 ms keeps the
            // countdown current. It stops with the window, and the window lets go of the shared
            // links' events, so a window left by Switch system asks nothing and closes no port.
            var timer = new Timer() {Interval = 500, AutoReset = true};
            timer.Elapsed += TimerOnElapsed;
            timer.Start();
            // Removes each of the seven subscriptions made in this constructor, so the singletons
            // keep no reference to a closed window.
            Closed += (s, e) =>
            {
                timer.Stop();
                System.Instance.UploadProgressEvent -= UploadProgress;
                UartCommunication.Communication.Instance.Disconnected -= disconnected;
                Parser.Instance.IncorrectPassword -= IncorrectPassword;
                Settings.Instance.OnlineChanged -= OnlineChanged;
                MqttParser.Instance.PingReceived -= PingReceived;
                MqttParser.Instance.EspOnline -= EspOnlineReceived;
                MqttParser.Instance.SimOnline -= SimOnlineReceived;
            };

            Parser.Instance.IncorrectPassword += IncorrectPassword;
            Settings.Instance.OnlineChanged += OnlineChanged;
            MqttParser.Instance.PingReceived += PingReceived;
            MqttParser.Instance.EspOnline += EspOnlineReceived;
            MqttParser.Instance.SimOnline += SimOnlineReceived;
        }

        /// <summary>
        /// Sets controls directly without the dispatcher, so UploadProgressEvent has to be raised
        /// on the UI thread. For example, Current 37 of Maximum 148 gives 0.25 × 100, shown as
        /// "25%".
        /// </summary>
        private void UploadProgress(object sender, System.UploadProgressEventArgs e)
        {
            UploadButton.IsEnabled = false;
            UploadProgressBar.Visibility = Visibility.Visible;
            UploadProgressBar.Value = e.Current;
            UploadProgressBar.Maximum = e.Maximum;
            UploadLabel.Visibility = Visibility.Visible;
            UploadLabel.Content = string.Format("{0:F0}%", (e.Current / (double)e.Maximum) * 100);

            // On completion the Upload button is re-enabled and a second timer hides the bar after
            // 2 s. Because that timer auto-resets, its handler stops and disposes it after the
            // first tick. It also runs on a pool thread, so the hiding goes through the
            // dispatcher.
            if (e.Current == e.Maximum)
            {
                UploadButton.IsEnabled = true;

                var timer = new Timer();
                timer.Interval = 2000;
                timer.Elapsed += (o, e1) =>
                {
                    Application.Current.Dispatcher.Invoke(delegate
                    {
                        UploadProgressBar.Visibility = Visibility.Hidden;
                        UploadLabel.Visibility = Visibility.Hidden;
                    });
                    timer.Stop();
                    timer.Dispose();
                };
                timer.Start();
            }
        }

        /// <summary>
        /// The menu source maps the selected item to a page. If NewValue is not a MenuItem, null is
        /// passed on. Pages that implement ITreeViewChanged get NavigateTo before the frame shows
        /// them.
        /// </summary>
        private void TreeView_OnSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            var menuSource = DataContext as TreeViewMenuSource;
            if (menuSource == null) return;

            var item = e.NewValue as MenuItem;

            Page page = menuSource.SelectedItemChanged(item);

            if (page is ITreeViewChanged treeChange)
            {
                treeChange.NavigateTo();
            }

            Frame.Navigate(page);
        }

        private void Exit_Clicked(object sender, RoutedEventArgs e)
        {
            Application.Current.Shutdown();
        }

        private void ChangePassword_Clicked(object sender, RoutedEventArgs e)
        {
            var newDialog = new ChangePassword();
            newDialog.ShowDialog();
        }

        /// <summary>
        /// The order matters. The new window becomes the application's main window before this one
        /// closes, and with OnMainWindowClose the app only shuts down when the main window closes.
        /// Closing this window first while it was still the main window would end the app.
        /// </summary>
        private void SwitchSystem_Clicked(object sender, RoutedEventArgs e)
        {
            var newDialog = new SystemsWindow.SystemsWindow();
            Application.Current.ShutdownMode = ShutdownMode.OnMainWindowClose;
            Application.Current.MainWindow = newDialog;
            newDialog.Show();

            this.Close();
        }

        /// <summary>
        /// Writes the in-memory system to the database only after the user confirms the warning.
        /// </summary>
        private void Save_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBoxEx.ShowEx(Translations.MenuWindowSaveWarning, Translations.Warning,
                    MessageBoxButtonEx.YesNo, MessageBoxImage.Warning) == MessageBoxResultEx.Yes)
            {
                System.Instance.SaveToDatabase();
                MessageBox.Show(Translations.SaveSettingsCompleted, "",
                    MessageBoxButton.OK,
                    MessageBoxImage.Asterisk);
            }
        }

        /// <summary>
        /// Saves to the database before any link check, so the local copy is written even when no
        /// link exists and only the error is shown. On the MQTT path the progress window is opened
        /// before the upload is queued.
        /// </summary>
        private void Upload_Click(object sender, RoutedEventArgs e)
        {
            System.Instance.SaveToDatabase();
            if (UartCommunication.Communication.Instance.IsConnected())
            {
                if (MessageBoxEx.ShowEx(Translations.MenuWindowUploadWarning, Translations.Warning,
                        MessageBoxButtonEx.YesNo, MessageBoxImage.Warning) == MessageBoxResultEx.Yes)
                {
                    System.Instance.UploadToDevice();
                }
            }
            else if (Settings.Instance.IsOnline)
            {
                if (MessageBoxEx.ShowEx(Translations.MenuWindowUploadWarning, Translations.Warning,
                        MessageBoxButtonEx.YesNo, MessageBoxImage.Warning) == MessageBoxResultEx.Yes)
                {
                    LoadFromDeviceProgress loadFromDeviceProgress = new LoadFromDeviceProgress();
                    loadFromDeviceProgress.Show();
                    System.Instance.UploadToDeviceByMqtt();
                }
            }
            else ShowErrorCommunication();
        }
        
        private void ShowLanguageOptions_Clicked(object sender, RoutedEventArgs e)
        {
            var options = new LanguageOptions();
            options.ShowDialog();
        }

        private void NumberOfAttempts_Clicked(object sender, RoutedEventArgs e)
        {
            var options = new NumberOfAttemptsOptions();
            options.ShowDialog();
        }

        /// <summary>
        /// Display states of the UART connection controls.
        /// </summary>
        private enum ButtonType
        {
            Connected,
            Disconnected,
            Connecting
        }

        /// <summary>
        /// Only the Connected state touches the Upload and Load buttons (enabling them).
        /// Disconnected resets the connect button text and turns the label red. Connecting changes
        /// only the status label, to yellow.
        /// </summary>
        private void SetButtonType(ButtonType buttonType)
        {
            switch (buttonType)
            {
                case ButtonType.Connected:
                    UploadButton.IsEnabled = true;
                    LoadButton.IsEnabled = true;
                    ConnectButton.Content = Translations.MenuDisconnect;
                    ConnectionStatusLabel.Content = Translations.BottomStatusConnected;
                    ConnectionStatusLabel.Foreground = Brushes.Green;
                    break;
                case ButtonType.Disconnected:
                    ConnectButton.Content = Translations.MenuConnect;
                    ConnectionStatusLabel.Content = Translations.BottomStatusDisconnected;
                    ConnectionStatusLabel.Foreground = Brushes.Red;
                    break;
                case ButtonType.Connecting:
                    ConnectionStatusLabel.Content = Translations.BottomStatusConnecting;
                    ConnectionStatusLabel.Foreground = Brushes.Yellow;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(buttonType), buttonType, null);
            }
        }

        /// <summary>
        /// Acts as a toggle. Any MQTT session is dropped first; an open port is then closed and the
        /// method returns. Otherwise the pin code is prepared, a port is searched and opened.
        /// </summary>
        private async void Connect_Click(object sender, RoutedEventArgs e)
        {
            LastTimeActive = DateTime.Now;
            if (Settings.Instance.Connected) MqttConnection.Instance.Disconnect();
            
            if (UartCommunication.Communication.Instance.IsConnected())
            {
                SetButtonType(ButtonType.Disconnected);
                UartCommunication.Communication.Instance.ClosePort();
                return;
            }

            // No stored pin code for the current system means the user types one in
            // PasswordDialog. Otherwise the stored value goes into PasswordInformation. The same
            // pattern precedes Load and Connect remotely.
            if (DatabaseConnection.Instance.AlarmSystemPinCodeGet(System.Instance.CurrentSystem) == null)
            {
                var newDialog = new PasswordDialog();
                newDialog.ShowDialog();
            }
            else
            {
                PasswordInformation.Instance.Password =
                    DatabaseConnection.Instance.AlarmSystemPinCodeGet(System.Instance.CurrentSystem).Value;
            }

            UartCommunication.Communication.Instance.CheckNetworkConnection();
            
            SetButtonType(ButtonType.Connecting);
            // The await resumes on the UI thread, so SetButtonType afterwards touches controls
            // safely. An empty string from FindPort means no device port was found.
            string port = await UartCommunication.Communication.Instance.FindPort();

            if (port != "")
            {
                SetButtonType(ButtonType.Connected);
                UartCommunication.Communication.Instance.OpenPort(port);
                UartCommunication.Communication.Instance.CheckNetworkConnection();
            }
            else SetButtonType(ButtonType.Disconnected);
        }

        /// <summary>
        /// Clears every module's scan state to NotScanning, then sends the scan command with an
        /// empty payload. Over UART it is sent directly. Over MQTT the same command bytes from
        /// GetCommand are queued as a settings message with the progress type set to Scan. The
        /// button is then locked for a fixed 7.5 s.
        /// </summary>
        private async void Scan_Click(object sender, RoutedEventArgs e)
        {
            if (UartCommunication.Communication.Instance.IsConnected())
            {
                foreach (DiagnosticSpecialValues module in System.Instance.DiagnosticSpecialSettings)
                {
                    module.Online = DiagnosticSpecialValues.ModuleOnline.NotScanning;
                }
                UartCommunication.Communication.Instance.SendCommand(Structs.Commands.COMMAND_SCAN, new byte[0]);
                ScanButton.Content = Translations.MenuScanning;
                ScanButton.IsEnabled = false;
                await Task.Delay(7500);
                ScanButton.Content = Translations.MenuScan;
                ScanButton.IsEnabled = true;
            }
            else if (Settings.Instance.IsOnline)
            {
                foreach (DiagnosticSpecialValues module in System.Instance.DiagnosticSpecialSettings)
                {
                    module.Online = DiagnosticSpecialValues.ModuleOnline.NotScanning;
                }

                var msg = new MqttConnection.MessageSend()
                {
                    Type = MqttConnection.MessageSendType.UploadToDevice,
                    Bytes = UartCommunication.Communication.Instance.GetCommand(Structs.Commands.COMMAND_SCAN, new byte[0])
                };
                MqttConnection.Instance.EnqueueSettingsMessage(msg);
                System.Instance.ProgMqttType = System.ProgressType.Scan;
                MqttConnection.Instance.StartSettingsMessageLoad();
                ScanButton.Content = Translations.MenuScanning;
                ScanButton.IsEnabled = false;
                await Task.Delay(7500);
                ScanButton.Content = Translations.MenuScan;
                ScanButton.IsEnabled = true;
            }
            // Runs after either branch's wait as well, so losing the UART port during the 7.5 s
            // delay with no MQTT session also shows the error.
            if (!UartCommunication.Communication.Instance.IsConnected() &&
                !Settings.Instance.Connected) ShowErrorCommunication();
        }

        /// <summary>
        /// When online, an information box is shown, but execution continues: if a UART port is
        /// also open, the device clock is still set to this PC's local time. With neither link the
        /// error is shown and nothing is sent.
        /// </summary>
        private void SetDate_Click(object sender, RoutedEventArgs e)
        {
            if (Settings.Instance.IsOnline)
            {
                MessageBox.Show(Translations.MainWindowTimeRemoteInfo, Translations.ConnectionErrorTitle,
                    MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            else if (!UartCommunication.Communication.Instance.IsConnected())
            {
                ShowErrorCommunication();
                return;
            }
            
            if (UartCommunication.Communication.Instance.IsConnected())
            {
                CommandSend.DateTimeSet(DateTime.Now);
            }
        }
        
        /// <summary>
        /// The About window opens only when the background download call returns false.
        /// </summary>
        private async void ShowVersionsAsync(object sender, RoutedEventArgs e)
        {
            if (!await VersionServerController.RunDownloadInBackground())
            {
                var versionsDialog = new AboutWindow();
                versionsDialog.ShowDialog();
            }
        }

        /// <summary>
        /// Mirrors Upload_Click without the database save: the pin code is prepared first, the UART
        /// load is preferred, and on the MQTT path the progress window opens before
        /// LoadFromDeviceByMqtt.
        /// </summary>
        private void Load_Click(object sender, RoutedEventArgs e)
        {
            if (DatabaseConnection.Instance.AlarmSystemPinCodeGet(System.Instance.CurrentSystem) == null)
            {
                var newDialog = new PasswordDialog();
                newDialog.ShowDialog();
            }
            else
            {
                PasswordInformation.Instance.Password =
                    DatabaseConnection.Instance.AlarmSystemPinCodeGet(System.Instance.CurrentSystem).Value;
            }
            if (UartCommunication.Communication.Instance.IsConnected())
            {
                if (MessageBoxEx.ShowEx(Translations.MenuWindowDownloadWarning, Translations.Warning,
                        MessageBoxButtonEx.YesNo, MessageBoxImage.Warning) == MessageBoxResultEx.Yes)
                {
                    System.Instance.LoadFromDevice();
                }
            }
            else if (Settings.Instance.IsOnline)
            {
                if (MessageBoxEx.ShowEx(Translations.MenuWindowDownloadWarning, Translations.Warning,
                        MessageBoxButtonEx.YesNo, MessageBoxImage.Warning) == MessageBoxResultEx.Yes)
                {
                    // As for uploads, the progress window opens before the transfer is queued.
                    LoadFromDeviceProgress loadFromDeviceProgress = new LoadFromDeviceProgress();
                    loadFromDeviceProgress.Show();
                    System.Instance.LoadFromDeviceByMqtt();
                }
            }
            else ShowErrorCommunication();
        }

        /// <summary>
        /// Resets the UART controls to Disconnected before reporting the error.
        /// </summary>
        private void ShowErrorCommunication()
        {
            SetButtonType(ButtonType.Disconnected);
            MessageBox.Show(Translations.ConnectionErrorText, Translations.ConnectionErrorTitle, MessageBoxButton.OK,
                MessageBoxImage.Hand);
        }

        /// <summary>
        /// Non-null exactly while the timeout prompt is open. MouseMoved checks it so that moving
        /// the mouse over the prompt does not silently restart the idle clock.
        /// </summary>
        private SessionTimeoutWindow ProlongConnectionWindow { get; set; }
        private void MouseMoved(object sender, MouseEventArgs e)
        {
            if (ProlongConnectionWindow == null) LastTimeActive = DateTime.Now;
        }

        /// <summary>
        /// Runs every 500 ms but does nothing unless the UART port is open. With LastTimeActive at
        /// 10:00:00, the prompt opens at 10:10:00 with 2:00 left, and the port closes at 10:12:00
        /// unless the user answers Yes. ShowDialog runs a nested message loop, so later ticks
        /// dispatched here still refresh the countdown and can close the prompt.
        /// </summary>
        private void TimerOnElapsed(object sender, ElapsedEventArgs e)
        {
            Application.Current.Dispatcher.Invoke(delegate
            {
                if (!UartCommunication.Communication.Instance.IsConnected()) return;
                if (DateTime.Now - LastTimeActive >= TimeSpan.FromMinutes(10) && ProlongConnectionWindow == null)
                {
                    ProlongConnectionWindow = new SessionTimeoutWindow();
                    // Yes restarts the idle clock and clears the field, so another prompt can
                    // appear after ten more idle minutes. No closes the port at once.
                    ProlongConnectionWindow.YesEvent += (o, args) =>
                    {
                        LastTimeActive = DateTime.Now;
                        ProlongConnectionWindow.Close();
                        ProlongConnectionWindow = null;
                    };
                    ProlongConnectionWindow.NoEvent += (o, args) =>
                    {
                        UartCommunication.Communication.Instance.ClosePort();
                        SetButtonType(ButtonType.Disconnected);
                        ProlongConnectionWindow.Close();
                        ProlongConnectionWindow = null;
                    };
                    // The countdown is the time remaining until 12 minutes after the last
                    // activity, about two minutes when the prompt first opens.
                    ProlongConnectionWindow.SetTimer(LastTimeActive.AddMinutes(12) - DateTime.Now);
                    ProlongConnectionWindow.ShowDialog();
                    return;
                }

                if (ProlongConnectionWindow != null)
                {
                    ProlongConnectionWindow.SetTimer(LastTimeActive.AddMinutes(12) - DateTime.Now);
                }

                // The 12-minute limit closes the port whether or not a prompt is open, and
                // dismisses the prompt if there is one.
                if (DateTime.Now - LastTimeActive >= TimeSpan.FromMinutes(12))
                {
                    if (ProlongConnectionWindow != null)
                    {
                        ProlongConnectionWindow.Close();
                        ProlongConnectionWindow = null;
                    }

                    SetButtonType(ButtonType.Disconnected);
                    UartCommunication.Communication.Instance.ClosePort();
                }
            });
        }

        /// <summary>
        /// Toggles the MQTT link. A connected client is disconnected and the status labels are
        /// cleared; otherwise the remote connect dialog opens. The pin code is prepared in both
        /// cases.
        /// </summary>
        private void ConnectRemotely_Click(object sender, RoutedEventArgs re)
        {
            if (DatabaseConnection.Instance.AlarmSystemPinCodeGet(System.Instance.CurrentSystem) == null)
            {
                var newDialog = new PasswordDialog();
                newDialog.ShowDialog();
            }
            else
            {
                PasswordInformation.Instance.Password =
                    DatabaseConnection.Instance.AlarmSystemPinCodeGet(System.Instance.CurrentSystem).Value;
            }
            LastTimeActive = DateTime.Now;
            if (MqttConnection.Instance.Client != null && MqttConnection.Instance.Client.IsConnected)
            {
                GsmSignal.Content = "";
                WifiSignal.Content = "";
                ConnectionType.Content = "";
                SimOnline.Content = "";
                EspOnline.Content = "";
                MqttConnection.Instance.Disconnect();
            }
            else
            {
                var newDialog = new ConnectRemotelyDialog();
                newDialog.ShowDialog();
            }
        }

        /// <summary>
        /// True means the device rejected the password; both the MQTT session and the UART port are
        /// then dropped. False changes nothing.
        /// </summary>
        private void IncorrectPassword(object sender, bool e)
        {
            Application.Current.Dispatcher.Invoke(delegate
            {
                if (e)
                {
                    if (Settings.Instance.Connected) MqttConnection.Instance.Disconnect();
                    if (UartCommunication.Communication.Instance.IsConnected())
                    {
                        SetButtonType(ButtonType.Disconnected);
                        UartCommunication.Communication.Instance.ClosePort();
                    }
                }
            });
        }
        /// <summary>
        /// Shows the ESP module state reported over MQTT.
        /// </summary>
        private void EspOnlineReceived(object sender, bool e)
        {
            Application.Current.Dispatcher.Invoke(delegate
            {
                EspOnline.Content = $"Esp: {(e ? "Online" : "Offline")}";
            });
        }
        /// <summary>
        /// Shows the SIM module state reported over MQTT.
        /// </summary>
        private void SimOnlineReceived(object sender, bool e)
        {
            Application.Current.Dispatcher.Invoke(delegate
            {
                SimOnline.Content = $"Sim: {(e ? "Online" : "Offline")}";
            });
        }

        /// <summary>
        /// The reported levels are shown with a minus sign in front, so a level of 75 displays as
        /// "-75 dBm". The Sim and Esp labels fall back to Offline only while still empty, so a
        /// state already received from EspOnline or SimOnline is not overwritten.
        /// </summary>
        private void PingReceived(object sender, PingStatus e)
        {
            Application.Current.Dispatcher.Invoke(delegate
            {
                GsmSignal.Content = $"GSM signal: -{e.GsmSignalLevel} dBm";
                WifiSignal.Content = $"WiFi signal: -{e.WifiSignalLevel} dBm";
                ConnectionType.Content = $"Connection: {e.ConnectionType}";

                if (SimOnline.Content == null || SimOnline.Content == "") SimOnline.Content = "Sim: Offline";
                if (EspOnline.Content == null || EspOnline.Content == "") EspOnline.Content = "Esp: Offline";
            });
        }

        /// <summary>
        /// When online, SetButtonType(Disconnected) resets the UART connect button. The status
        /// label it just turned red is then overwritten green, because the remote session is live.
        /// Going offline clears the signal and module labels.
        /// </summary>
        private void OnlineChanged(object sender, bool e)
        {
            Application.Current.Dispatcher.Invoke(delegate
            {
                if (e)
                {
                    ConnectRemotely.Content = Translations.MenuDisconnect;
                    SetButtonType(ButtonType.Disconnected);
                    ConnectionStatusLabel.Content = Translations.BottomStatusConnected;
                    ConnectionStatusLabel.Foreground = Brushes.Green;
                }
                else
                {
                    ConnectRemotely.Content = Translations.ConnectRemotely;
                    ConnectionStatusLabel.Content = Translations.BottomStatusDisconnected;
                    ConnectionStatusLabel.Foreground = Brushes.Red;
                    Application.Current.Dispatcher.Invoke(delegate
                    {
                        GsmSignal.Content = "";
                        WifiSignal.Content = "";
                        ConnectionType.Content = "";
                        SimOnline.Content = "";
                        EspOnline.Content = "";
                    });
                }
            });
        }

        /// <summary>
        /// Hidden shortcut: TreeViewAddUpdateMenu runs only on a key press while both Shift keys
        /// and both Ctrl keys (left and right) are held down together.
        /// </summary>
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            var shiftLeft = (Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift
                            && Keyboard.IsKeyDown(Key.LeftShift);
            var ctrlLeft = (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control
                           && Keyboard.IsKeyDown(Key.LeftCtrl);
            var shiftRight = (Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift
                            && Keyboard.IsKeyDown(Key.RightShift);
            var ctrlRight = (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control
                           && Keyboard.IsKeyDown(Key.RightCtrl);

            if (shiftLeft && ctrlLeft && shiftRight && ctrlRight)
            {
                TreeViewMenuSource.Instance.TreeViewAddUpdateMenu();
            }
        }
    }
}
