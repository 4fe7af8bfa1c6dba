/*
 * Dialog for changing the password through DatabaseConnection.Instance.ChangePassword. Pressing
 * Enter moves focus from the old box to the new box to the repeat box, and Enter in the repeat box
 * submits the same way the button does. Submission first checks its inputs locally. A failed
 * change leaves the window open for another try, while success shows a confirmation and closes it.
 */
using AlarmConfiguration.Database;
using AlarmConfiguration.Resources;
using MahApps.Metro.Controls;
using System;
using System.Windows;
using System.Windows.Input;

namespace AlarmConfiguration
{
    /// <summary>
    /// Interaction logic for ChangePassword.xaml
    /// </summary>
    public partial class ChangePassword : MetroWindow
    {
        public ChangePassword()
        {
            InitializeComponent();
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            OldPasswordBox.Focus();
        }

        private void ChangePasswordClicked(object sender, RoutedEventArgs e)
        {
            // Only old and new are tested for emptiness. An empty repeat box is still caught by
            // the match check below, because new is non-empty by then.
            if (NewPasswordBox.Password == "" || OldPasswordBox.Password == "")
            {
                MessageBox.Show(Translations.ChangePasswordEmptyField, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            if (NewPasswordBox.Password != RepeatPasswordBox.Password)
            {
                MessageBox.Show(Translations.ChangePasswordNotMatch, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // ChangePassword runs only after both local checks pass, so the database is never
            // asked with empty or mismatched input.
            try
            {
                DatabaseConnection.Instance.ChangePassword(OldPasswordBox.Password, NewPasswordBox.Password);
                MessageBox.Show(Translations.ChangePasswordFinished, "", MessageBoxButton.OK, MessageBoxImage.None);
                Close();
            }
            catch (Exception)
            {
                MessageBox.Show(Translations.ChangePasswordIncorrectOld, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void PasswordBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Enter) return;

            if (OldPasswordBox.IsFocused)
            {
                NewPasswordBox.Focus();

                return;
            }

            if (NewPasswordBox.IsFocused)
            {
                RepeatPasswordBox.Focus();

                return;
            }

            if (RepeatPasswordBox.IsFocused)
            {
                // Reuses the button handler, which ignores its sender and event arguments, so
                // passing this window and the key event is enough.
                ChangePasswordClicked(this, e);

                return;
            }
        }
    }
}
