/*
 * Log page for the HTTP cloud connection. Clicking Get empties the shared model, fetches a range
 * of entries for the typed device ID and adds them one by one. Each addition raises LogChanged,
 * which resets the DataContext so the grid rebinds to the model. The page subscribes only while
 * loaded and rebinds on every load, and column headers come from DisplayName attributes when
 * present.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using AlarmConfiguration.HttpCommunication;

namespace AlarmConfiguration.Log
{
    public partial class LogEntryPage : Page
    {
        private HttpConnection _httpCommunication;
        public LogEntryPage()
        {
            InitializeComponent();
            LogEntryModel.Instance.LogChanged += LogChanged;
            // Listens only while shown, so the shared model holds no page that was left; shown
            // again, the page rebinds to any change it missed.
            this.Loaded += (s, e) => { LogEntryModel.Instance.LogChanged -= LogChanged; LogEntryModel.Instance.LogChanged += LogChanged; LogChanged(s, e); };
            this.Unloaded += (s, e) => LogEntryModel.Instance.LogChanged -= LogChanged;
            this.DataContext = LogEntryModel.Instance;

            _httpCommunication = new HttpConnection();
        }

        private void LogChanged(object sender, EventArgs e)
        {
            ThreadControl.ThreadControl.Instance.DispatchIfNecessary(() =>
            {
                // Setting null before reassigning the same instance forces every binding to
                // re-evaluate, because assigning the same object alone would not count as a
                // DataContext change.
                DataContext = null;
                DataContext = LogEntryModel.Instance;
            });
        }

        private async void LogGetClicked(object sender, RoutedEventArgs e)
        {
            LogEntryModel.Instance.Clear();

            // Start and count come from the numeric controls; a null result leaves the model
            // empty.
            var logs = await _httpCommunication.GetLogs(DeviceID.Text, (int)StartNumericUpDown.Value, (int)CountNumericUpDown.Value);
            logs?.ForEach(log =>
            {
                // Each Add is a separate dispatcher call that raises LogChanged, so the grid
                // rebinds once per entry.
                LogEntryModel.Instance.Add(log);
            });
        }

        private void OnAutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
        {
            string displayName = GetPropertyDisplayName(e.PropertyDescriptor);
            if (!string.IsNullOrEmpty(displayName)) e.Column.Header = displayName;
        }
        
        /// <summary>
        /// Same lookup as the MQTT page: it returns null unless a non-empty DisplayName is found.
        /// The PropertyDescriptor branch compares with Default because the attribute indexer
        /// returns Default when no name is set.
        /// </summary>
        private string GetPropertyDisplayName(Object descriptor)
        {
            PropertyDescriptor pd = descriptor as PropertyDescriptor;
            if (pd != null)
            {
                // Check for DisplayName attribute and set the column header accordingly
                DisplayNameAttribute displayName = pd.Attributes[typeof(DisplayNameAttribute)] as DisplayNameAttribute;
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
