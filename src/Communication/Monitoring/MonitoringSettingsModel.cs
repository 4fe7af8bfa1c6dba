/*
 * Lazily created single model that exposes the system's monitoring list. Load takes that list and
 * raises Loaded so bound pages rebind.
 */
using System;
using System.Collections.Generic;

namespace AlarmConfiguration.Communication.Monitoring
{
    public class MonitoringSettingsModel
    {
        private static MonitoringSettingsModel _instance;
        public event EventHandler Loaded;
        public IList<Monitoring> MonitoringSettings { get; set; }

        private MonitoringSettingsModel()
        {
        }

        public static MonitoringSettingsModel Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new MonitoringSettingsModel();
                }

                return _instance;
            }
        }

        public void Load()
        {
            // Takes whatever list the system holds at the time of the call; a later replacement
            // there is seen only after Load runs again.
            MonitoringSettings = SystemLoaded.System.Instance.MonitoringSettings;
            Loaded?.Invoke(this, EventArgs.Empty);
        }
    }
}
