/*
 * Log page for the MQTT link. Requesting logs empties the shared model and sends one GetLog
 * message per entry number, while the grid binds to the shared model and names its columns from
 * DisplayName attributes. The page listens to LogChanged only between Loaded and Unloaded, and its
 * handler does nothing.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using AlarmConfiguration.MqttCommunication;

namespace AlarmConfiguration.Log
{
    public partial class LogEntryMqttPage : Page
    {
        public LogEntryMqttPage()
        {
            InitializeComponent();
            LogEntryModel.Instance.LogChanged += LogChanged;
            // Listens only while shown, so the shared model holds no page that was left.
            this.Loaded += (s, e) => { LogEntryModel.Instance.LogChanged -= LogChanged; LogEntryModel.Instance.LogChanged += LogChanged; };
            this.Unloaded += (s, e) => LogEntryModel.Instance.LogChanged -= LogChanged;
            this.DataContext = LogEntryModel.Instance;
        }

        private void LogChanged(object sender, EventArgs e)
        {
        }

        private void LogGetClicked(object sender, RoutedEventArgs e)
        {
            // Clearing first means the grid shows only entries added after this request.
            LogEntryModel.Instance.Clear();
            var step = 1;
            // Sends one request per number with Count = step: Start 5 and Count 3 send numbers 5,
            // 6 and 7, each asking for one entry, and a Count of 0 sends nothing.
            for (var num = (int)StartNumericUpDown.Value; num < (int)(StartNumericUpDown.Value + CountNumericUpDown.Value); num += step)
            {
                MqttConnection.Instance.SendMessage(new MqttConnection.MessageSend()
                {
                    Type = MqttConnection.MessageSendType.GetLog,
                    Num = num,
                    Count = step
                });
            }
        }

        private void OnAutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
        {
            string displayName = GetPropertyDisplayName(e.PropertyDescriptor);
            if (!string.IsNullOrEmpty(displayName)) e.Column.Header = displayName;
        }

        /// <summary>
        /// Accepts either a PropertyDescriptor or a PropertyInfo and returns null when no non-empty
        /// DisplayName is found, so the caller keeps the generated header.
        /// </summary>
        private string GetPropertyDisplayName(Object descriptor)
        {
            PropertyDescriptor pd = descriptor as PropertyDescriptor;
            if (pd != null)
            {
                // Check for DisplayName attribute and set the column header accordingly
                DisplayNameAttribute displayName = pd.Attributes[typeof(DisplayNameAttribute)] as DisplayNameAttribute;
                // The attribute collection indexer yields DisplayNameAttribute.Default when the
                // property has none, so comparing against Default is what separates a missing name
                // from a real one.
                if (displayName != null && displayName != DisplayNameAttribute.Default)
                {
                    return displayName.DisplayName;
                }
            }
            else
            {
                PropertyInfo pi = descriptor as PropertyInfo;
                if (pi != null)
                {
                    // Check for DisplayName attribute and set the column header accordingly
                    Object[] attributes = pi.GetCustomAttributes(typeof(DisplayNameAttribute), true);
                    for (int i = 0; i < attributes.Length; ++i)
                    {
                        DisplayNameAttribute displayName = attributes[i] as DisplayNameAttribute;
                        if (displayName != null && displayName != DisplayNameAttribute.Default)
                        {
                            return displayName.DisplayName;
                        }
                    }
                }
            }
            return null;
        }
    }
}
