/*
 * Dialog for choosing the interface language, kept as a culture code in the application settings.
 * The combo box items and the codes share one index order: English 0, Polish 1, Slovak 2, Czech 3.
 * The constructor maps the saved code to an index, and OK maps the selected index back to a code,
 * saves the settings and shows a notice.
 */
using AlarmConfiguration.Resources;
using MahApps.Metro.Controls;
using System.Windows;

namespace AlarmConfiguration
{
    /// <summary>
    /// Interaction logic for LanguageOptions.xaml
    /// </summary>
    public partial class LanguageOptions : MetroWindow
    {
        public LanguageOptions()
        {
            InitializeComponent();
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            SelectLanguageComboBox.Items.Add(Translations.SystemGeneralLanguageEnglish);
            SelectLanguageComboBox.Items.Add(Translations.SystemGeneralLanguagePolish);
            SelectLanguageComboBox.Items.Add(Translations.SystemGeneralLanguageSlovak);
            SelectLanguageComboBox.Items.Add(Translations.SystemGeneralLanguageCzech);

            // Any saved value other than the three listed codes, including "en-GB" or an
            // unrecognised string, selects English at index 0.
            switch (Properties.Settings.Default.Language)
            {
                case "pl-PL":
                    SelectLanguageComboBox.SelectedIndex = 1;
                    break;
                case "sk-SK":
                    SelectLanguageComboBox.SelectedIndex = 2;
                    break;
                case "cs-CZ":
                    SelectLanguageComboBox.SelectedIndex = 3;
                    break;
                default:
                    SelectLanguageComboBox.SelectedIndex = 0;
                    break;
            }
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OK_Click(object sender, RoutedEventArgs e)
        {
            // Index 0, and -1 when nothing is selected, both store "en-GB". Adding a language
            // needs a new item above plus matching cases here and in the constructor.
            switch (SelectLanguageComboBox.SelectedIndex)
            {
                case 1:
                    Properties.Settings.Default.Language = "pl-PL";
                    break;
                case 2:
                    Properties.Settings.Default.Language = "sk-SK";
                    break;
                case 3:
                    Properties.Settings.Default.Language = "cs-CZ";
                    break;
                default:
                    Properties.Settings.Default.Language = "en-GB";
                    break;
            }

            Properties.Settings.Default.Save();
            // The new code is only saved here; this window does not switch the running interface's
            // language.
            MessageBox.Show(Translations.LanguageOptionsChangedInfo);

            Close();
        }
    }
}
