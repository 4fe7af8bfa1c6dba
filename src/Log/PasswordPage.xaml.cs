using System.Windows;
using System.Windows.Controls;
using AlarmConfiguration.HttpCommunication;

namespace AlarmConfiguration.Log
{
    public partial class PasswordPage : Page
    {
        private LogPage _logPage;
        public PasswordPage(LogPage logPage)
        {
            _logPage = logPage;
            InitializeComponent();
            PasswordBox.Focus();
        }

        private async void PasswordSubmitClicked(object sender, RoutedEventArgs e)
        {
            // On success the LogPage frame moves to the HTTP log page; on failure this page stays
            // and shows the message.
            if (await HttpConnection.Instance.Login(this.LoginBox.Text, this.PasswordBox.Password))
            {
                _logPage.LogEntry.Navigate(new LogEntryPage());
            }
            else
            {
                this.LoginResult.Content = AlarmConfiguration.Resources.Translations.InvalidPassword;
            }
        }
    }
}
