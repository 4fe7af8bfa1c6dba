using System;
using System.Windows.Controls;

namespace AlarmConfiguration.Communication.Gsm
{
    /// <summary>
    /// Interaction logic for GsmSettings.xaml
    /// </summary>
    public partial class GsmSettings : Page
    {
        /// <summary>
        /// Unlike the monitoring page, this constructor does not call Load; it only binds and
        /// subscribes.
        /// </summary>
        public GsmSettings()
        {
            InitializeComponent();
            DataContext = GsmSettingsModel.Instance;

            GsmSettingsModel.Instance.Loaded += GsmSettingsModel_Loaded;
            // Listens only while shown, so the singleton holds no page that was left; shown again,
            // the page rebinds to any load it missed.
            Loaded += (s, e) => { GsmSettingsModel.Instance.Loaded -= GsmSettingsModel_Loaded; GsmSettingsModel.Instance.Loaded += GsmSettingsModel_Loaded; GsmSettingsModel_Loaded(s, e); };
            Unloaded += (s, e) => GsmSettingsModel.Instance.Loaded -= GsmSettingsModel_Loaded;
        }

        /// <summary>
        /// Resetting DataContext to null and back makes bindings re-read the reloaded singleton on
        /// the UI thread.
        /// </summary>
        private void GsmSettingsModel_Loaded(object sender, EventArgs e)
        {
            ThreadControl.ThreadControl.Instance.DispatchIfNecessary(() =>
            {
                DataContext = null;
                DataContext = GsmSettingsModel.Instance;
            });
        }
    }
}
