using System.Windows.Controls;

namespace AlarmConfiguration.SystemSettings
{
    /// <summary>
    /// SystemSettings class to show System Settings Page
    /// </summary>
    public partial class SystemSettings : Page
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SystemSettings()
        {
            InitializeComponent();
            DataContext = SystemSettingsModel.Instance;
            SystemSettingsModel.Instance.LoadedEvent += SystemSettingsModel_LoadedEvent;
            // Listens only while shown, so the singleton holds no page that was left; shown again,
            // the page rebinds to any load it missed.
            Loaded += (s, e) => { SystemSettingsModel.Instance.LoadedEvent -= SystemSettingsModel_LoadedEvent; SystemSettingsModel.Instance.LoadedEvent += SystemSettingsModel_LoadedEvent; SystemSettingsModel_LoadedEvent(s, e); };
            Unloaded += (s, e) => SystemSettingsModel.Instance.LoadedEvent -= SystemSettingsModel_LoadedEvent;
        }

        /// <summary>
        /// Event handler for when the system has been loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SystemSettingsModel_LoadedEvent(object sender, System.EventArgs e)
        {
            // DataContext belongs to the page's thread, so the rebind is handed to
            // DispatchIfNecessary.
            ThreadControl.ThreadControl.Instance.DispatchIfNecessary(() =>
            {
                // Clearing first forces every binding to re-evaluate; reassigning the same
                // instance alone would change nothing.
                DataContext = null;
                DataContext = SystemSettingsModel.Instance;
            });
        }
    }
}
