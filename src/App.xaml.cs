using System.Globalization;
using System.Threading;
using System.Windows;
using AlarmConfiguration.Properties;
using AlarmConfiguration.Resources;

namespace AlarmConfiguration
{
    /// <summary>
    /// The start: the interface language comes from the saved setting, then SystemsWindow opens.
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            var culture = new CultureInfo(string.IsNullOrEmpty(Settings.Default.Language) ? "en-GB" : Settings.Default.Language);
            Thread.CurrentThread.CurrentUICulture = culture;
            CultureInfo.DefaultThreadCurrentUICulture = culture;
            Translations.Culture = culture;

            base.OnStartup(e);
        }
    }
}
