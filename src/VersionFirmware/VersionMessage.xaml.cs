/*
 * Shows the newest firmware entry from a list beside the running application's version, with their
 * dates and the change lines of every entry newer than the running version. The constructor scans
 * the list once, comparing entries as System.Version values built from their four parts, and fills
 * DetailsList, which the items control then shows. The list is kept in a static field that the
 * versions button later reads to open VersionsList.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using AlarmConfiguration.Extensions;
using AlarmConfiguration.Resources;

namespace AlarmConfiguration.VersionFirmware
{
    public partial class VersionMessage : Window
    {
        /// <summary>
        /// Static, so each new window replaces the list that any open window's versions button will
        /// use.
        /// </summary>
        public static List<FirmwareInfo> firmwaresInfo;
        // An empty list leaves the zero entry, so the window still opens.
        FirmwareInfo latestFirmware = new FirmwareInfo();

        public ObservableCollection<string> DetailsList { get; set; }

        public VersionMessage(List<FirmwareInfo> firmwares)
        {
            InitializeComponent();
            firmwaresInfo = firmwares;
            DetailsList = new ObservableCollection<string>();

            var actualVersion = typeof(App).Assembly.GetName().Version;

            if (firmwaresInfo.Count != 0)
            {
                // Restarts from the zero entry; only a strictly greater entry replaces it, so
                // among equal versions the first one in the list wins.
                this.latestFirmware = new FirmwareInfo();

                foreach (var entry in firmwaresInfo)
                {
                    // A negative part makes the Version constructor throw
                    // ArgumentOutOfRangeException.
                    var firmware = new Version(entry.Version, entry.SubVersion, entry.Day, entry.Seconds);
                    var latest = new Version(this.latestFirmware.Version, this.latestFirmware.SubVersion, this.latestFirmware.Day, this.latestFirmware.Seconds);

                    if (firmware > latest)
                        latestFirmware = entry;

                    if (firmware > actualVersion)
                    {
                        // An entry without change lines for the current UI culture adds none.
                        foreach (var detail in entry.Changelog2.GetValueOrDefault(System.Globalization.CultureInfo.CurrentUICulture.Name, new Dictionary<string, string>()))
                        {
                            AddDetail(detail.Value);
                        }
                    }
                }
            }

            DetailsItemsControl.ItemsSource = DetailsList;

            string final = $"{latestFirmware.Version}.{latestFirmware.SubVersion}.{latestFirmware.Day}.{latestFirmware.Seconds}";
            latestVersionText.Text = Translations.VersionFirmwareLastVersion + ": " + final;

            string current = $"{actualVersion.Major}.{actualVersion.Minor}.{actualVersion.Build}.{actualVersion.Revision}";
            actualVersionText.Text = Translations.VersionFirmwareActualVersion + ": " + current;

            actualVersionTextDate.Text = $"{Assembly.GetExecutingAssembly().GetLinkerTime()}";

            var latestVersion = new Version(latestFirmware.Version, latestFirmware.SubVersion, latestFirmware.Day, latestFirmware.Seconds);
            // Day becomes days and Seconds becomes seconds after the base date, so the zero entry
            // shows the base date itself.
            latestVersionTextDate.Text = $"{VersionServerController.ConvertVersionToDate(latestVersion)}";
        }

        private void ToggleDetailsButton_Click(object sender, RoutedEventArgs e)
        {
            if ((sender as ToggleButton).IsChecked == true)
            {
                DetailsStackPanel.Visibility = Visibility.Visible;
                ArrowPath.Data = Geometry.Parse("M 0 4 L 4 0 L 8 4 Z"); // ▲
            }
            else
            {
                DetailsStackPanel.Visibility = Visibility.Collapsed;
                ArrowPath.Data = Geometry.Parse("M 0 0 L 4 4 L 8 0 Z"); // ▼
            }

        }

        private void DownloadButton_Click(object sender, RoutedEventArgs e)
        {
            // Only an absolute http or https link is opened; the empty link of the zero entry does
            // nothing.
            if (Uri.TryCreate(this.latestFirmware.DownloadLink, UriKind.Absolute, out Uri downloadUri)
                && (downloadUri.Scheme == Uri.UriSchemeHttp || downloadUri.Scheme == Uri.UriSchemeHttps))
            {
                // UseShellExecute hands the URI to the system's default handler.
                Process.Start(new ProcessStartInfo(downloadUri.AbsoluteUri) { UseShellExecute = true });
            }
        }

        private void ShowVersionsButton_Click(object sender, RoutedEventArgs e)
        {
            List<FirmwareViewModel> viewModels = VersionMessage.firmwaresInfo
               .Select(fi => new FirmwareViewModel(fi))
               .ToList();

            VersionsList versionsList = new VersionsList(viewModels);
            versionsList.Show();
        }

        public void AddDetail(string detail)
        {
            DetailsList.Add(detail);
        }
    }
}
