/*
 * Lazily created single model that exposes the system's SMS notification list and raises Loaded
 * each time that list is taken again.
 */
using System;
using System.Collections.Generic;

namespace AlarmConfiguration.SmsNotification
{
    public class SmsNotificationSettingsModel
    {
        private static SmsNotificationSettingsModel _instance;

        public IList<SmsNotification> SmsNotificationSettings { get; set; }

        public static SmsNotificationSettingsModel Instance => _instance ??= 
                                                                   new SmsNotificationSettingsModel();

        private SmsNotificationSettingsModel()
        {
        }
        public event EventHandler Loaded;

        /// <summary>
        /// Takes the reference to the system's list rather than a copy, then raises Loaded for any
        /// current listeners.
        /// </summary>
        public void Load()
        {
            SmsNotificationSettings = SystemLoaded.System.Instance.SmsNotificationSettings;
            Loaded?.Invoke(this, EventArgs.Empty);
        }
    }
    
}
