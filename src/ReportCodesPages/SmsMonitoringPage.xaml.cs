using System;
using System.Windows.Controls;

namespace AlarmConfiguration.ReportCodesPages
{
    /// <summary>
    /// Логика взаимодействия для SmsMonitoringPage.xaml
    /// </summary>
    public partial class SmsMonitoringPage : Page
    {
        public SmsMonitoringPage()
        {
            InitializeComponent();

            // Binds to the shared singleton. Its first access already ran Load, so the lists are
            // filled.
            DataContext = SmsMonitoringModel.Instance;
            SmsMonitoringModel.Instance.Loaded += SmsMonitoringModel_Loaded;
            // Listens only while shown, so the singleton holds no page that was left; shown again,
            // the page rebinds to any load it missed.
            Loaded += (s, e) => { SmsMonitoringModel.Instance.Loaded -= SmsMonitoringModel_Loaded; SmsMonitoringModel.Instance.Loaded += SmsMonitoringModel_Loaded; SmsMonitoringModel_Loaded(s, e); };
            Unloaded += (s, e) => SmsMonitoringModel.Instance.Loaded -= SmsMonitoringModel_Loaded;
        }

        private void SmsMonitoringModel_Loaded(object sender, EventArgs e)
        {
            ThreadControl.ThreadControl.Instance.DispatchIfNecessary(() =>
            {
                // Clearing DataContext first makes WPF rebind to the newly built lists, because
                // the model object itself is the same.
                DataContext = null;
                DataContext = SmsMonitoringModel.Instance;
            });
        }
    }
}
