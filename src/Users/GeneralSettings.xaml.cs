using System;
using System.Windows.Controls;

namespace AlarmConfiguration.Users
{
    /// <summary>
    /// Interaction logic for GeneralSettings.xaml
    /// </summary>
    public partial class GeneralSettings : Page
    {
        public GeneralSettings()
        {
            InitializeComponent();

            this.DataContext = GeneralSettingsModel.Instance;
            GeneralSettingsModel.Instance.Loaded += GeneralSettingsModel_Loaded;
            // Listens only while shown, so the singleton holds no page that was left; shown again,
            // the page rebinds to any load it missed.
            this.Loaded += (s, e) => { GeneralSettingsModel.Instance.Loaded -= GeneralSettingsModel_Loaded; GeneralSettingsModel.Instance.Loaded += GeneralSettingsModel_Loaded; GeneralSettingsModel_Loaded(s, e); };
            this.Unloaded += (s, e) => GeneralSettingsModel.Instance.Loaded -= GeneralSettingsModel_Loaded;
        }

        void GeneralSettingsModel_Loaded(object sender, EventArgs e)
        {
            ThreadControl.ThreadControl.Instance.DispatchIfNecessary(() =>
            {
                // Setting null first makes every binding re-read the singleton, since assigning
                // the same instance raises no change.
                this.DataContext = null;
                this.DataContext = GeneralSettingsModel.Instance;
            });
        }
    }
}
