using System;
using System.Windows.Controls;
using AlarmConfiguration.ThreadControl;

namespace AlarmConfiguration.Communication.Tcp
{
    public partial class TcpSettings : Page
    {
        public TcpSettings()
        {
            InitializeComponent();
            this.DataContext = TcpSettingsModel.Instance;
            TcpSettingsModel.Instance.Loaded += TcpSettingsModel_Loaded;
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
