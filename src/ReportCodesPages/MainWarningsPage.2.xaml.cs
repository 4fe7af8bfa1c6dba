using System;
using System.Windows;
using System.Windows.Controls;
using AlarmConfiguration.Misc;
using AlarmConfiguration.MyMessageBox;
using AlarmConfiguration.ProgressBar;
using AlarmConfiguration.ReportCodes;
using AlarmConfiguration.Resources;
using AlarmConfiguration.SystemSettings;
using AlarmConfiguration.ThreadControl;
using MahApps.Metro.Controls;
using MahApps.Metro.Controls.Dialogs;
using CheckBox = System.Windows.Controls.CheckBox;

namespace AlarmConfiguration.ReportCodesPages
{
    /// <summary>
    /// Логика взаимодействия для MainWarningsPage.xaml
    /// </summary>
    public partial class MainWarningsPage : Page
    {
        public MainWarningsPage()
        {
            InitializeComponent();

            // The model is a shared singleton, so every instance of this page binds to the same
            // object.
            DataContext = MainWarningsModel.Instance;
            MainWarningsModel.Instance.Loaded += MainWarningsModel_Loaded;
        }

        private void MainWarningsModel_Loaded(object sender, EventArgs e)
        {
            ThreadControl.ThreadControl.Instance.DispatchIfNecessary(() =>
            {
                // Assigning the same instance again would not change DataContext, so the bindings
                // would not refresh. Clearing it first forces every binding to read the new
                // values.
                DataContext = null;
                DataContext = MainWarningsModel.Instance;
            });
        }
    }
}
