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
            // A cloud that cannot be reached is shown here too, instead of escaping the handler.
            bool loggedIn;
            try
            {
                loggedIn = await HttpConnection.Instance.Login(this.LoginBox.Text, this.PasswordBox.Password);
            }
            catch (System.Exception ex)
            {
                this.LoginResult.Content = ex.Message;
                return;
            }
            if (loggedIn)
            {
                _logPage.LogEntryFrame.Navigate(new LogEntryPage());
            }
            else
            {
                this.LoginResult.Content = AlarmConfiguration.Resources.Translations.InvalidPassword;
            }
        }
    }
}
