using AlarmConfiguration.Resources;
using System;
using System.Collections.Generic;

namespace AlarmConfiguration.SystemSettings
{
    /// <summary>
    /// Model for the General Settings View
    /// </summary>
    public class GeneralSettingsModel
    {
        /// <summary>
        /// Internal singleton instance
        /// </summary>
        private static GeneralSettingsModel _instance;

        /// <summary>
        /// List of SingleSetting items to use in the view
        /// </summary>
        public IList<SingleSetting> GeneralSettings { get; set; }

        /// <summary>
        /// Title of the general settings view
        /// </summary>
        public string GeneralSettingsTitle { get; set; } = Translations.GeneralSettings;

        /// <summary>
        /// Event to send when the system has been loaded
        /// </summary>
        public event EventHandler LoadedEvent;

        /// <summary>
        /// Get the singleton instance, create one if it doesn't exist
        /// </summary>
        /// <returns></returns>
        public static GeneralSettingsModel Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new GeneralSettingsModel();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        private GeneralSettingsModel()
        {
            // Load runs before _instance is assigned, so its LoadedEvent reaches no listener on
            // this first call.
            Load();
        }

        /// <summary>
        /// Load the settings, create general setting elements to show in the view
        /// </summary>
        public void Load()
        {
            // Each call builds a new list and new items; the model raises no PropertyChanged, so
            // views see them only after rebinding.
            GeneralSettings = new List<SingleSetting>();
            // TextBoxText is assigned before TextBoxTextChanged in the initializer, so the initial
            // name is not written back to the system.
            var nameSetting = new SingleSetting
            {
                Title = Translations.GeneralSettingsName,
                TextBoxText = SystemLoaded.System.Instance.CurrentSystem.Name,
                ToolTip = Translations.ToolTipGeneralSettingsName,
                TextBoxVisible = true,
                TextBoxTextChanged = s =>
                {
                    SystemLoaded.System.Instance.CurrentSystem.Name = s;
                }
            };
            // Date precedes DateChanged for the same reason: loading the date must not write it
            // back.
            var dateSetting = new SingleSetting
            {
                Title = Translations.GeneralSettingsInstallDate,
                ToolTip = Translations.ToolTipGeneralSettingsInstallDate,
                DatePickerVisible = true,
                Date = SystemLoaded.System.Instance.CurrentSystem.Date,
                DateChanged = d =>
                {
                    SystemLoaded.System.Instance.CurrentSystem.Date = d;
                }
            };

            GeneralSettings.Add(nameSetting);
            GeneralSettings.Add(dateSetting);
            LoadedEvent?.Invoke(this, EventArgs.Empty);
        }
    }
}
