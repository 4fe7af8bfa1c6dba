using AlarmConfiguration.ThreadControl;
using System;
using System.Windows.Controls;

namespace AlarmConfiguration.SystemSettings
{
    /// <summary>
    /// GeneralSettings class
    /// </summary>
    public partial class GeneralSettings : Page
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public GeneralSettings()
        {
            InitializeComponent();
            DataContext = GeneralSettingsModel.Instance;
            // The singleton's event holds a reference to this page for as long as the singleton
            // lives.
            SystemSettingsModel.Instance.LoadedEvent += GeneralSettingsModel_LoadedEvent;

        }

        /// <summary>
        /// Event handler for when the system has been loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GeneralSettingsModel_LoadedEvent(object sender, System.EventArgs e)
        {
            ThreadControl.ThreadControl.Instance.DispatchIfNecessary(() =>
            {
                // Clearing first forces every binding to re-evaluate; the rebuilt GeneralSettings
                // list is never announced.
                DataContext = null;
                DataContext = GeneralSettingsModel.Instance;
            });
        }
    }
}
