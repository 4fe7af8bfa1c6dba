/*
 * Lets the user enter a numeric code for one user, starting from the stored code, and reports an
 * accepted value through CodeSet before closing. Typing is limited to digits and to the given
 * maximum length, and Enter acts like the save button.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Input;
using AlarmConfiguration.Resources;
using MahApps.Metro.Controls;

namespace AlarmConfiguration.Users
{
    /// <summary>
    /// Interaction logic for SetCodeDialog.xaml
    /// </summary>
    public partial class SetCodeDialog : MetroWindow
    {
        /// <summary>
        /// Index into UsersSettings; it is used when prefilling Normal users and is passed to the
        /// code-use check.
        /// </summary>
        private int UserNum { get;}
        private SystemLoaded.System.UserType UserType { get; }
        private int CodeLength { get; }

        public event EventHandler<string> CodeSet;
        private static readonly Regex _regex = new Regex("[^0-9]+"); //regex that matches disallowed text
        public SetCodeDialog(int userNum, int codeLength, SystemLoaded.System.UserType userType)
        {
            InitializeComponent();
            UserNum = userNum;
            CodeLength = codeLength;
            UserType = userType;
            if (userType == SystemLoaded.System.UserType.Main)
            {
                CodeBox.Password = SystemLoaded.System.Instance.UsersGeneral?.MainUserCode;
            }
            if (userType == SystemLoaded.System.UserType.Installer)
            {
                CodeBox.Password = SystemLoaded.System.Instance.UsersGeneral?.InstallerCode;
            }
            if (userType == SystemLoaded.System.UserType.Administrator)
            {
                CodeBox.Password = SystemLoaded.System.Instance.UsersGeneral?.AdministratorCode;
            }
            if (userType == SystemLoaded.System.UserType.Normal)
            {
                CodeBox.Password = SystemLoaded.System.Instance.UsersSettings[UserNum].Code;
            }
            
            // Limits typing to the caller's length, while saving checks against the stored system
            // length.
            CodeBox.MaxLength = CodeLength;
            CodeBox.Focus();
        }

        private void Save_OnClick(object sender, RoutedEventArgs e)
        {
            var input = CodeBox.Password;
            // When CheckIfCodeUsed returns false, the code is refused with a message and the
            // dialog stays open.
            if (!SystemLoaded.System.CheckIfCodeUsed(input, UserType, UserNum))
            {
                MessageBox.Show(Translations.UsersCodeInUse);
                return;
            }

            // Empty input is accepted and raised as is. Otherwise the code must be 4 to 8 digits
            // whose count equals the byte value of the stored code length. Input failing both
            // tests closes the dialog without raising CodeSet.
            if ((Regex.IsMatch(input, "^[0-9]{4,8}$") && (input.Length == (byte)SystemLoaded.System.Instance.UsersGeneral.Length))
                || input == "")
            {
                CodeSet?.Invoke(this,input);
            }

            Close();
        }

        private static bool IsTextAllowed(string text)
        {
            return !_regex.IsMatch(text);
        }

        /// <summary>
        /// Marks the input handled, which drops it, whenever the typed text contains any non-digit
        /// character.
        /// </summary>
        private void CodeBox_OnPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            e.Handled = !IsTextAllowed(e.Text);

        }

        /// <summary>
        /// Enter runs the same save path as the button, including its closing of the dialog.
        /// </summary>
        private void CodeBox_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                Save_OnClick(this, new RoutedEventArgs());
            }
        }
    }
}
