/*
 * Shows the About dialog: the constructor writes the executing assembly's version into
 * VersionLabel, then adds a label with the build time from CompilationTime.GetLinkerTime to
 * VersionGrid. The close button only closes the window.
 */
using AlarmConfiguration.Resources;
using MahApps.Metro.Controls;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

namespace AlarmConfiguration
{
    /// <summary>
    /// Interaction logic for AboutWindow.xaml
    /// </summary>
    public partial class AboutWindow : MetroWindow
    {
        public AboutWindow()
        {
            InitializeComponent();

            ShowVersionLabels();
        }

        private void ShowVersionLabels()
        {
            var version = Assembly.GetExecutingAssembly().GetName().Version;
            VersionLabel.Content = Translations.AboutAppVersion + " " + version;

            Label aboutAppBuildLabel = new Label
            {
                Content = string.Format("{0} {1}", Translations.AboutWindowText,
                    Extensions.CompilationTime.GetLinkerTime(Assembly.GetExecutingAssembly()))
            };

            // The build label is assigned row 0, column 0, and one extra row definition is
            // appended to VersionGrid alongside it.
            Grid.SetColumn(aboutAppBuildLabel, 0);
            Grid.SetRow(aboutAppBuildLabel, 0);

            VersionGrid.RowDefinitions.Add(new RowDefinition());
            VersionGrid.Children.Add(aboutAppBuildLabel);
        }

        private void CloseClicked(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
