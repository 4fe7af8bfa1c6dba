/*
 * Hosts the log views and picks which one fills LogEntryFrame from three connection events. A USB
 * link shows the USB page, going online shows the MQTT page, and network availability shows the
 * USB page again or the cloud login. Every handler runs its UI work through Dispatcher.Invoke, so
 * the handlers may be raised from any thread, and each navigation creates a fresh page. Losing the
 * USB link or going offline empties the shared log model and shows the no-connection message.
 */
using System;
using System.Windows.Controls;
using AlarmConfiguration.MqttCommunication;
using AlarmConfiguration.Resources;

namespace AlarmConfiguration.Log
{
    public partial class LogPage : Page
    {
        public LogPage()
        {
            InitializeComponent();
            // These subscriptions stay for the page's lifetime, and whichever event arrives last
            // decides the frame's content.
            Settings.Instance.OnlineChanged += OnlineChanged;
            UartCommunication.Communication.Instance.Connected += Connected;
            UartCommunication.Communication.Instance.NetworkAvailabilityChanged += NetworkAvailabilityChanged;
            InfoLabel.Content = Translations.NoConnection;
            // The page is made when first shown: a link already up gets its page now; with
            // neither, the network decides between the cloud login and the network message.
            if (UartCommunication.Communication.Instance.IsConnected()) Connected(this, true);
            else if (Settings.Instance.IsOnline) OnlineChanged(this, true);
            else UartCommunication.Communication.Instance.CheckNetworkConnection();
        }

        private void OnlineChanged(object sender, bool e)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                if (e)
                {
                    LogEntryFrame.Navigate(new LogEntryMqttPage());
                    InfoLabel.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    // Clearing before emptying the frame leaves no old entries for the next log
                    // page that binds to the shared model.
                    LogEntryModel.Instance.Clear();
                    LogEntryFrame.Content = null;
                    InfoLabel.Visibility = System.Windows.Visibility.Visible;
                    InfoLabel.Content = Translations.NoConnection;
                }
            }));
        }

        private void Connected(object sender, bool e)
        {
            if (e)
            {
                System.Windows.Application.Current.Dispatcher.Invoke(new Action(async () =>
                {
                    LogEntryFrame.Navigate(new LogEntryUsbPage());
                    InfoLabel.Visibility = System.Windows.Visibility.Hidden;
                }));
            }
            else
            {
                System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    LogEntryModel.Instance.Clear();
                    LogEntryFrame.Content = null;
                    InfoLabel.Visibility = System.Windows.Visibility.Visible;
                    InfoLabel.Content = Translations.NoConnection;
                }));
            }
        }

        private void NetworkAvailabilityChanged(object sender, bool e)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                // The USB page returns only while USB is still connected; with the network alone
                // the cloud login shows, and without it the network message.
                if (e && UartCommunication.Communication.Instance.IsConnected())
                {
                    LogEntryFrame.Navigate(new LogEntryUsbPage());
                    InfoLabel.Visibility = System.Windows.Visibility.Hidden;
                }
                else if (e)
                {
                    // The login page gets this LogPage so that a successful login can move this
                    // frame to the HTTP log page.
                    LogEntryFrame.Navigate(new PasswordPage(this));
                    InfoLabel.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    // Losing the network empties the frame but, unlike the other two cases, keeps
                    // the entries in the model.
                    LogEntryFrame.Content = null;
                    InfoLabel.Visibility = System.Windows.Visibility.Visible;
                    InfoLabel.Content = Translations.NoConnectionWithNetwork;
                }
            }));
        }
    }
}
