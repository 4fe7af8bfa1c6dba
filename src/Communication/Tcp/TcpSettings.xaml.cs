using System;
using System.Windows.Controls;

namespace AlarmConfiguration.Communication.Tcp
{
    public partial class TcpSettings : Page
    {
        public TcpSettings()
        {
            InitializeComponent();
            this.DataContext = TcpSettingsModel.Instance;
            TcpSettingsModel.Instance.Loaded += TcpSettingsModel_Loaded;
            // Listens only while shown, so the singleton holds no page that was left; shown again,
            // the page rebinds to any load it missed.
            this.Loaded += (s, e) => { TcpSettingsModel.Instance.Loaded -= TcpSettingsModel_Loaded; TcpSettingsModel.Instance.Loaded += TcpSettingsModel_Loaded; TcpSettingsModel_Loaded(s, e); };
            this.Unloaded += (s, e) => TcpSettingsModel.Instance.Loaded -= TcpSettingsModel_Loaded;
        }

        /// <summary>
        /// Clearing DataContext first forces every binding to re-read the model. Assigning the same
        /// instance again on its own raises no change, so nothing would refresh.
        /// </summary>
        private void TcpSettingsModel_Loaded(object sender, EventArgs e)
        {
            ThreadControl.ThreadControl.Instance.DispatchIfNecessary(() =>
            {
                this.DataContext = null;
                this.DataContext = TcpSettingsModel.Instance; 
            });
        }
    }
}
