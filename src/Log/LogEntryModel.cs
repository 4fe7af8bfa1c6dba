/*
 * Keeps one shared, lazily created list of log entries for all log pages. Add and Clear run
 * synchronously on the application dispatcher, so the bound collection changes on the UI thread,
 * and LogChanged is raised there after each single change.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;

namespace AlarmConfiguration.Log
{
    class LogEntryModel
    {
        private static LogEntryModel _instance;

        /// <summary>
        /// Raised once per added entry and once per clear.
        /// </summary>
        public event EventHandler LogChanged;
        public static LogEntryModel Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new LogEntryModel();
                return _instance;
            }
        }

        private LogEntryModel()
        {
            LogSettings = new ObservableCollection<LogEntry>();
        }
        public void Add(LogEntry log)
        {
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                LogSettings.Add(log);
                LogChanged?.Invoke(this, EventArgs.Empty);
            }));
        }

        public void Clear()
        {
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                LogSettings.Clear();
                LogChanged?.Invoke(this, EventArgs.Empty);
            }));
        }

        public ObservableCollection<LogEntry> LogSettings { get; set; }
    }
}
