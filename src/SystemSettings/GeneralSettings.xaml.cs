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
